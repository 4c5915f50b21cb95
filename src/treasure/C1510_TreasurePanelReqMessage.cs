/*
 * Request with no fields, so its protobuf body is empty; any unknown fields read are kept in the
 * extension object.
 */
using System;
using ProtoBuf;

namespace treasure
{
[Serializable, ProtoContract(Name="C1510_TreasurePanelReqMessage")]
public class C1510_TreasurePanelReqMessage : IExtensible
{
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
