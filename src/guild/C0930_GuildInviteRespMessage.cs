/*
 * Describes a protobuf-net message with an optional integer result at tag 1 and an optional info
 * string at tag 2. Values equal to their defaults, 0 and "", are left off the wire.
 */
namespace guild
{
	using System;
	
	using ProtoBuf;
	
		[global::ProtoBuf.ProtoContract(Name="C0930_GuildInviteRespMessage")]
		[Serializable]
		public class C0930_GuildInviteRespMessage : global::ProtoBuf.IExtensible
		{
			private int _result;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int result
			{
				get { return _result; }
				set { _result = value; }
			}
			/// <summary>
			/// A text of "ok" is written as key byte 18 (tag 2, length-delimited), then length 2,
			/// then its two UTF-8 bytes.
			/// </summary>
			private string _info = "";
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue("")]
			public string info
			{
				get { return _info; }
				set { _info = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
		}
	
}
