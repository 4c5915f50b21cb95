/*
 * Reply contract for a score award, with a result code and info text followed by lists of goods,
 * attribute items and awarded scores. The lists are get-only and are filled by appending, so
 * merging into an existing instance adds to their contents instead of replacing them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace arena
{
	[Serializable, ProtoContract(Name = @"C0565_ArenaScoreAwardRespMessage")]
	public class C0565_ArenaScoreAwardRespMessage : IExtensible
	{
		
		private readonly List<common.GoodsItem> _goodsItems = new List<common.GoodsItem>();
		[ProtoMember(3, Name = @"goodsItems", DataFormat = DataFormat.Default)]
		public List<common.GoodsItem> goodsItems
		{
			get { return _goodsItems; }
		}
		
		private readonly List<common.AttriTypeValueItem> _attrItems = new List<common.AttriTypeValueItem>();
		[ProtoMember(4, Name = @"attrItems", DataFormat = DataFormat.Default)]
		public List<common.AttriTypeValueItem> attrItems
		{
			get { return _attrItems; }
		}
		
		/// <summary>
		/// Not marked packed, so each integer is written with its own tag-5 header; three scores
		/// cost three headers plus their varints.
		/// </summary>
		private readonly List<int> _awardedScores = new List<int>();
		[ProtoMember(5, Name = @"awardedScores", DataFormat = DataFormat.TwosComplement)]
		public List<int> awardedScores
		{
			get { return _awardedScores; }
		}
		
		private int _result = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
