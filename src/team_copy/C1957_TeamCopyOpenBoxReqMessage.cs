/*
 * Request with no fields of its own, so it encodes to an empty body; any fields met while reading
 * are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace team_copy
{
[Serializable, ProtoContract(Name="C1957_TeamCopyOpenBoxReqMessage")]
public class C1957_TeamCopyOpenBoxReqMessage : IExtensible
{
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
