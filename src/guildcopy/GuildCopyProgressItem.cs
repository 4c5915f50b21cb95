/*
 * Carries a guildName string at tag 1, an int hurtTotal at tag 2 and a long killDate at tag 3.
 * Each is omitted on write when it equals its default of "" or 0.
 */
namespace guildcopy
{
	using System;
	
	using ProtoBuf;
	
		[global::ProtoBuf.ProtoContract(Name="GuildCopyProgressItem")]
		[Serializable]
		public class GuildCopyProgressItem : global::ProtoBuf.IExtensible
		{
			private string _guildName = "";
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue("")]
			public string guildName
			{
				get { return _guildName; }
				set { _guildName = value; }
			}
			/// <summary>
			/// An int here, separate from the hurtTotal fields of other classes. Nothing in this
			/// code combines or checks these values against one another.
			/// </summary>
			private int _hurtTotal;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="hurtTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int hurtTotal
			{
				get { return _hurtTotal; }
				set { _hurtTotal = value; }
			}
			/// <summary>
			/// A long written as a varint: 0 is skipped, 300 takes two bytes and any negative value
			/// takes ten.
			/// </summary>
			private long _killDate;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="killDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(long))]
			public long killDate
			{
				get { return _killDate; }
				set { _killDate = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
		}
	
}
