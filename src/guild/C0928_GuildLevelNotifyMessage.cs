/*
 * Describes a protobuf-net message with a guildId string at tag 1 and two integers, guildLevel at
 * tag 2 and maxMember at tag 3. Any of them left at its default ("" or 0) is omitted on write and
 * reads back as that default.
 */
namespace guild
{
	using System;
	
	using ProtoBuf;
	
		[global::ProtoBuf.ProtoContract(Name="C0928_GuildLevelNotifyMessage")]
		[Serializable]
		public class C0928_GuildLevelNotifyMessage : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Starts as "", so a read that lacks tag 1 leaves an empty string rather than null.
			/// </summary>
			private string _guildId = "";
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="guildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue("")]
			public string guildId
			{
				get { return _guildId; }
				set { _guildId = value; }
			}
			/// <summary>
			/// TwosComplement is a plain varint, so a level of 3 takes one byte but any negative
			/// value takes ten.
			/// </summary>
			private int _guildLevel;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="guildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int guildLevel
			{
				get { return _guildLevel; }
				set { _guildLevel = value; }
			}
			private int _maxMember;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="maxMember", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int maxMember
			{
				get { return _maxMember; }
				set { _maxMember = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
		}
	
}
