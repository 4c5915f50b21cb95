/*
 * Describes a protobuf-net record with four integers, battleId, battleState, hasAward and
 * hurtTotal, at tags 1 to 4, and one nested common.AttriTypeValueItem at tag 5. Integers at 0 are
 * skipped on write. The nested record is written as a length-prefixed sub-message only when it is
 * not null.
 */
namespace guildcopy
{
	using System;
	
	using ProtoBuf;
	
		[global::ProtoBuf.ProtoContract(Name="GuildCopyInfoItem")]
		[Serializable]
		public class GuildCopyInfoItem : global::ProtoBuf.IExtensible
		{
			private int _battleId;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int battleId
			{
				get { return _battleId; }
				set { _battleId = value; }
			}
			private int _battleState;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="battleState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int battleState
			{
				get { return _battleState; }
				set { _battleState = value; }
			}
			/// <summary>
			/// hasAward is an int rather than a bool, so any value can arrive. The class does not
			/// limit it to 0 and 1.
			/// </summary>
			private int _hasAward;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="hasAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int hasAward
			{
				get { return _hasAward; }
				set { _hasAward = value; }
			}
			private int _hurtTotal;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="hurtTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int hurtTotal
			{
				get { return _hurtTotal; }
				set { _hurtTotal = value; }
			}
			/// <summary>
			/// Unlike the string and list fields elsewhere, this starts as null, and a read without
			/// tag 5 leaves it null, so callers must test it before use.
			/// </summary>
			private common.AttriTypeValueItem _roleAddAttrItem = null;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="roleAddAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue(null)]
			public common.AttriTypeValueItem roleAddAttrItem
			{
				get { return _roleAddAttrItem; }
				set { _roleAddAttrItem = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
		}
	
}
