/*
 * Request carrying one text value, teamId, under protobuf field number 2. The number, not the
 * property name, identifies the field on the wire, so it has to match the peer's schema.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace team_copy
{
[Serializable, ProtoContract(Name="C1956_TeamCopyInviteAcceptReqMessage")]
public class C1956_TeamCopyInviteAcceptReqMessage : IExtensible
{
	private string _teamId = string.Empty;
	[ProtoMember(2, IsRequired = false, Name="teamId", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string teamId
	{
		get { return _teamId; }
		set { _teamId = value; }
	}
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
