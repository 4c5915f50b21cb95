/*
 * Declares an empty protobuf-net message that writes no fields; whatever arrives on the wire is
 * kept only in its extension store.
 */
namespace attriBuy
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"C0118_AttriBuyPowerReqMessage")]
	public class C0118_AttriBuyPowerReqMessage : IExtensible
	{
		public C0118_AttriBuyPowerReqMessage() {}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
