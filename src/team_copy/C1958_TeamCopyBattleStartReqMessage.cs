/*
 * Request with no fields, so it encodes to an empty protobuf body; any unknown fields read are
 * stored in the extension object.
 */
using System;
using ProtoBuf;

namespace team_copy
{
[Serializable, ProtoContract(Name="C1958_TeamCopyBattleStartReqMessage")]
public class C1958_TeamCopyBattleStartReqMessage : IExtensible
{
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
