/*
 * Protobuf-net message with one int, eventId, as field 1. A value of 0 is not written, so the
 * message then encodes to no bytes.
 */
namespace resloot
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0679_ResPointInfoReqMessage")]
	public class C0679_ResPointInfoReqMessage : IExtensible
	{
		public C0679_ResPointInfoReqMessage() {}
		
		private int _eventId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int eventId
		{
			get { return _eventId; }
			set { _eventId = value; }
		}
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
