/*
 * Request with no fields of its own: it serializes to an empty protobuf body, and any fields
 * received are held only in the extension object.
 */
using System;
using ProtoBuf;

namespace team_copy
{
[Serializable, ProtoContract(Name="C1954_TeamCopyLeaveTeamReqMessage")]
public class C1954_TeamCopyLeaveTeamReqMessage : IExtensible
{
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
