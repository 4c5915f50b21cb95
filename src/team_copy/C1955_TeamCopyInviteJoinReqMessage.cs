/*
 * Request carrying a text desc in field 1 and two integers, inviteType in field 2 and targetRoleId
 * in field 3, serialized by protobuf-net. Each field is optional. A field left at its default, ""
 * or 0, is not written, so the receiver reads the same default back.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace team_copy
{
[Serializable, ProtoContract(Name="C1955_TeamCopyInviteJoinReqMessage")]
public class C1955_TeamCopyInviteJoinReqMessage : IExtensible
{
	private string _desc = string.Empty;
	[ProtoMember(1, IsRequired = false, Name="desc", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string desc
	{
		get { return _desc; }
		set { _desc = value; }
	}
	private int _inviteType;
	/// <summary>
	/// TwosComplement writes a plain varint, so a negative value takes ten bytes on the wire.
	/// </summary>
	[ProtoMember(2, IsRequired = false, Name="inviteType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int inviteType
	{
		get { return _inviteType; }
		set { _inviteType = value; }
	}
	private int _targetRoleId;
	[ProtoMember(3, IsRequired = false, Name="targetRoleId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int targetRoleId
	{
		get { return _targetRoleId; }
		set { _targetRoleId = value; }
	}
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
