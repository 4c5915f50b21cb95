/*
 * Request with no fields, so it serializes to an empty body; only unknown fields picked up while
 * reading are held, in the extension object.
 */
using System;
using ProtoBuf;

namespace user_login
{
[Serializable, ProtoContract(Name="C0001_ActiveTestReqMessage")]
public class C0001_ActiveTestReqMessage : IExtensible
{
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
