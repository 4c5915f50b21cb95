/*
 * Describes a protobuf-net record with four optional fields: integers rank at tag 1 and icon at
 * tag 2, a guildName string at tag 3 and a long clearDate at tag 4. Each is omitted on write when
 * it equals its default of 0 or "".
 */
namespace guildcopy
{
	using System;
	
	using ProtoBuf;
	
		[global::ProtoBuf.ProtoContract(Name="GuildCopyClearRankItem")]
		[Serializable]
		public class GuildCopyClearRankItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// rank is stored as given, and nothing in this class keeps ranks unique or ordered.
			/// </summary>
			private int _rank;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int rank
			{
				get { return _rank; }
				set { _rank = value; }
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
			private string _guildName = "";
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue("")]
			public string guildName
			{
				get { return _guildName; }
				set { _guildName = value; }
			}
			/// <summary>
			/// A long, so it holds 64-bit values that the int fields cannot. As a varint, a value
			/// of 2^40 needs 41 bits and takes six bytes.
			/// </summary>
			private long _clearDate;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="clearDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(long))]
			public long clearDate
			{
				get { return _clearDate; }
				set { _clearDate = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
		}
	
}
