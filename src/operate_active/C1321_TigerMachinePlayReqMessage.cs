/*
 * Declares a protobuf-net contract with no fields of its own, so an instance serializes to an
 * empty payload; only unknown fields kept in extensionObject would be written.
 */
namespace operate_active
{
	using System;
	using global::System.Collections.Generic;
	using ProtoBuf = global::ProtoBuf;
	using global::System.Diagnostics;
	
	#region Messages
	
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"C1321_TigerMachinePlayReqMessage")]
	public class C1321_TigerMachinePlayReqMessage : ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
