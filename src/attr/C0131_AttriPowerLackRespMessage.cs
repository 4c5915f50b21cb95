/*
 * Declares a protobuf-net message with no fields of its own, so it encodes to zero bytes; any
 * fields it receives are held in its extension store.
 */
namespace attr
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"C0131_AttriPowerLackRespMessage")]
	public class C0131_AttriPowerLackRespMessage : IExtensible
	{
		public C0131_AttriPowerLackRespMessage() {}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
