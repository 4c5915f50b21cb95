/*
 * Defines the contracts for message C0256. HeroSkillLevelUpItem pairs a skill id with an addLevel
 * count, and the request sends a hero id together with a list of those items. The response echoes
 * a result code, info text and the hero id, then carries a list of common.HeroSkillItem plus
 * curSkillPoint, a long skillPointRenewTime and gameMoney. The two namespace hero blocks both add
 * to the same namespace, which is why the request list names HeroSkillLevelUpItem without
 * qualification. Each class keeps unknown tags in its own extension object.
 */
using System;
using System.Collections.Generic;
using float_t = System.Single;
using double_t = System.Double;
using pos_t = System.Double;
using vec_t = UnityEngine.Vector3;
using quat_t = UnityEngine.Quaternion;
using Map = System.Collections.IDictionary;
namespace hero {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroSkillLevelUpItem")]
	public partial class HeroSkillLevelUpItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Used inside the request, this item is encoded as a length-delimited sub-message holding
		/// these two varint fields. An item with skillId 0 and addLevel 0 encodes as an empty body.
		/// </summary>
		private int _skillId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}
		/// <summary>
		/// A negative addLevel is encoded as a ten-byte varint under TwosComplement. Only the size
		/// grows; the value still round-trips.
		/// </summary>
		private int _addLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"addLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int addLevel
		{
			get { return _addLevel; }
			set { _addLevel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
namespace hero {	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0256_HeroSkillLevelUpReqMessage")]
	public partial class C0256_HeroSkillLevelUpReqMessage : global::ProtoBuf.IExtensible
	{
		private int _heroId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int heroId
		{
			get { return _heroId; }
			set { _heroId = value; }
		}
		/// <summary>
		/// Each item becomes its own tag-2 entry. Items for the same skill are not merged here, so
		/// the list keeps duplicates in order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<HeroSkillLevelUpItem> _levelUpItems = new global::System.Collections.Generic.List<HeroSkillLevelUpItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"levelUpItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<HeroSkillLevelUpItem> levelUpItems
		{
			get { return _levelUpItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0256_HeroSkillLevelUpRespMessage")]
	public partial class C0256_HeroSkillLevelUpRespMessage : global::ProtoBuf.IExtensible
	{
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _heroId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int heroId
		{
			get { return _heroId; }
			set { _heroId = value; }
		}
		/// <summary>
		/// The element type comes from namespace common, and its contract must be known to
		/// protobuf-net for this list to decode.
		/// </summary>
		private readonly global::System.Collections.Generic.List<common.HeroSkillItem> _skillItem = new global::System.Collections.Generic.List<common.HeroSkillItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"skillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.HeroSkillItem> skillItem
		{
			get { return _skillItem; }
		}

		private int _curSkillPoint;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"curSkillPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int curSkillPoint
		{
			get { return _curSkillPoint; }
			set { _curSkillPoint = value; }
		}
		/// <summary>
		/// A long field with varint encoding, so values up to 2^63-1 fit; a value such as 1,000,000
		/// takes three bytes. This class does not fix the unit of the value.
		/// </summary>
		private long _skillPointRenewTime;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skillPointRenewTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(long))]
		public long skillPointRenewTime
		{
			get { return _skillPointRenewTime; }
			set { _skillPointRenewTime = value; }
		}
		/// <summary>
		/// gameMoney is an int, so it cannot exceed 2,147,483,647 on either side of the wire.
		/// </summary>
		private int _gameMoney;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"gameMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int gameMoney
		{
			get { return _gameMoney; }
			set { _gameMoney = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
