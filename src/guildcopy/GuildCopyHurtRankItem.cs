/*
 * Carries six optional fields: roleId, icon, level, iconFrame and hurt as integers at tags 1, 2,
 * 4, 5 and 6, and a roleName string at tag 3. Fields left at 0 or "" are not written. A record
 * with only hurt set to 250 therefore encodes as key byte 48 followed by the two-byte varint for
 * 250.
 */
namespace guildcopy
{
	using System;
	
	using ProtoBuf;
	
		[global::ProtoBuf.ProtoContract(Name="GuildCopyHurtRankItem")]
		[Serializable]
		public class GuildCopyHurtRankItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// roleId is an int with no uniqueness enforced here, so a list may hold two records
			/// with the same roleId.
			/// </summary>
			private int _roleId;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int roleId
			{
				get { return _roleId; }
				set { _roleId = value; }
			}
			private int _icon;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int icon
			{
				get { return _icon; }
				set { _icon = value; }
			}
			/// <summary>
			/// Starts as "", so a record read without tag 3 has an empty name rather than null.
			/// </summary>
			private string _roleName = "";
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue("")]
			public string roleName
			{
				get { return _roleName; }
				set { _roleName = value; }
			}
			private int _level;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int level
			{
				get { return _level; }
				set { _level = value; }
			}
			private int _iconFrame;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="iconFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int iconFrame
			{
				get { return _iconFrame; }
				set { _iconFrame = value; }
			}
			/// <summary>
			/// hurt is an int, so totals above 2,147,483,647 cannot be represented.
			/// </summary>
			private int _hurt;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int hurt
			{
				get { return _hurt; }
				set { _hurt = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
		}
	
}
