/*
 * Defines the protobuf-net reply for the score panel and its entry type. The reply holds a current
 * score, a rules string and a list of ArenaScoreInfoItem, and each entry pairs a score and a state
 * with goods and attribute lists from the common namespace. Members are matched on the wire by tag
 * number, not by declaration order, so goodsItems (tag 2) can be declared before score (tag 1).
 * Int fields are varint-encoded and skipped when they equal 0, so a receiver reads 0 both for a
 * value that was not set and for a real 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace arena
{
	[Serializable, ProtoContract(Name = @"ArenaScoreInfoItem")]
	public class ArenaScoreInfoItem : IExtensible
	{
		
		/// <summary>
		/// Get-only and created with the object, so it is not null and starts empty; protobuf-net
		/// fills it by appending decoded elements.
		/// </summary>
		private readonly List<common.GoodsItem> _goodsItems = new List<common.GoodsItem>();
		[ProtoMember(2, Name = @"goodsItems", DataFormat = DataFormat.Default)]
		public List<common.GoodsItem> goodsItems
		{
			get { return _goodsItems; }
		}
		
		private readonly List<common.AttriTypeValueItem> _attrItems = new List<common.AttriTypeValueItem>();
		[ProtoMember(3, Name = @"attrItems", DataFormat = DataFormat.Default)]
		public List<common.AttriTypeValueItem> attrItems
		{
			get { return _attrItems; }
		}
		
		private int _score = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"score", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _state = default(int);
		[ProtoMember(4, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
	[Serializable, ProtoContract(Name = @"C0564_ArenaScorePanelRespMessage")]
	public class C0564_ArenaScorePanelRespMessage : IExtensible
	{
		
		private readonly List<ArenaScoreInfoItem> _scoreInfos = new List<ArenaScoreInfoItem>();
		[ProtoMember(3, Name = @"scoreInfos", DataFormat = DataFormat.Default)]
		public List<ArenaScoreInfoItem> scoreInfos
		{
			get { return _scoreInfos; }
		}
		
		private int _curScore = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"curScore", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int curScore
		{
			get { return _curScore; }
			set { _curScore = value; }
		}
		/// <summary>
		/// Starts as string.Empty rather than null; with DefaultValue("") an empty rules text is
		/// left off the wire and reads back as empty.
		/// </summary>
		private string _rules = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"rules", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string rules
		{
			get { return _rules; }
			set { _rules = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
