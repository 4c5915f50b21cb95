/*
 * Protobuf-net message with an int result (field 1) and an info string (field 2), and no other
 * data. A zero result and an empty info are both left off the wire.
 */
namespace resloot
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0682_ResLootChangeLineupRespMessage")]
	public class C0682_ResLootChangeLineupRespMessage : IExtensible
	{
		public C0682_ResLootChangeLineupRespMessage() {}
		
		/// <summary>
		/// Encoded as a varint; 0 matches the DefaultValue and is omitted, while a negative code
		/// takes ten bytes.
		/// </summary>
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
