/*
 * Defines a protobuf-net message with twelve tagged fields. Tags 1 and 2 hold result and info, and
 * tag 3 holds battleId. Four repeated lists sit at tags 4, 5, 7 and 8, and five more integers sit
 * at tags 6 and 9 to 12. Scalars equal to their defaults are omitted on write and read back as
 * those defaults. Each list element is written as its own length-prefixed record.
 */
namespace guildcopy
{
	using System;
	
	using System.Collections.Generic;
	using ProtoBuf;
	
		[global::ProtoBuf.ProtoContract(Name="C2001_GuildCopyDetailRespMessage")]
		[Serializable]
		public class C2001_GuildCopyDetailRespMessage : global::ProtoBuf.IExtensible
		{
			private int _result;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int result
			{
				get { return _result; }
				set { _result = value; }
			}
			private string _info = "";
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue("")]
			public string info
			{
				get { return _info; }
				set { _info = value; }
			}
			private int _battleId;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int battleId
			{
				get { return _battleId; }
				set { _battleId = value; }
			}
			/// <summary>
			/// Getter-only and readonly, so a reader adds decoded entries to this instance. An
			/// empty list writes no tag 4 at all, and the receiver cannot tell it apart from a
			/// sender that left the field out.
			/// </summary>
			private readonly List<global::guildcopy.GuildCopyProgressItem> _copyProgressItems = new List<global::guildcopy.GuildCopyProgressItem>();
			[global::ProtoBuf.ProtoMember(4, Name="copyProgressItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<global::guildcopy.GuildCopyProgressItem> copyProgressItems
			{
				get { return _copyProgressItems; }
			}
		
			/// <summary>
			/// Follows the same pattern at tag 5, where three entries are written as three separate
			/// tag-5 records rather than one packed block.
			/// </summary>
			private readonly List<global::guildcopy.GuildCopyHurtBoxItem> _copyHurtBoxItem = new List<global::guildcopy.GuildCopyHurtBoxItem>();
			[global::ProtoBuf.ProtoMember(5, Name="copyHurtBoxItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<global::guildcopy.GuildCopyHurtBoxItem> copyHurtBoxItem
			{
				get { return _copyHurtBoxItem; }
			}
		
			/// <summary>
			/// Tag numbers, not declaration order or names, identify fields on the wire. A rename
			/// leaves the bytes unchanged, but a renumbering makes other readers treat the field as
			/// unknown.
			/// </summary>
			private int _awardType;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="awardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int awardType
			{
				get { return _awardType; }
				set { _awardType = value; }
			}
			/// <summary>
			/// The element type comes from the common namespace, so a change to its contract also
			/// changes the bytes under tag 7.
			/// </summary>
			private readonly List<global::common.GoodsItem> _goodsItems = new List<global::common.GoodsItem>();
			[global::ProtoBuf.ProtoMember(7, Name="goodsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<global::common.GoodsItem> goodsItems
			{
				get { return _goodsItems; }
			}
		
			private readonly List<global::common.AttriTypeValueItem> _attrItems = new List<global::common.AttriTypeValueItem>();
			[global::ProtoBuf.ProtoMember(8, Name="attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<global::common.AttriTypeValueItem> attrItems
			{
				get { return _attrItems; }
			}
		
			/// <summary>
			/// curDareNum and dareNumMax are separate fields with no tie between them. A message
			/// with curDareNum 4 and dareNumMax 3 still deserializes without error.
			/// </summary>
			private int _curDareNum;
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="curDareNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int curDareNum
			{
				get { return _curDareNum; }
				set { _curDareNum = value; }
			}
			private int _dareNumMax;
			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="dareNumMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int dareNumMax
			{
				get { return _dareNumMax; }
				set { _dareNumMax = value; }
			}
			/// <summary>
			/// An int, so it cannot hold values past 2,147,483,647. As a varint, a value of 1000
			/// takes two bytes.
			/// </summary>
			private int _hurtTotal;
			[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="hurtTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int hurtTotal
			{
				get { return _hurtTotal; }
				set { _hurtTotal = value; }
			}
			private int _awardState;
			[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="awardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int awardState
			{
				get { return _awardState; }
				set { _awardState = value; }
			}
			/// <summary>
			/// Any tag this class does not declare, such as a tag 13, is kept here and written back
			/// out on serialize.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
		}
	
}
