/*
 * Carries one optional integer, fastJoin, as protobuf field 1; protobuf-net builds the message
 * from the ProtoContract and ProtoMember attributes, and any fields it does not know are kept in
 * the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace team_copy
{
[Serializable, ProtoContract(Name="C1953_TeamCopySettingReqMessage")]
public class C1953_TeamCopySettingReqMessage : IExtensible
{
	private int _fastJoin;
	[ProtoMember(1, IsRequired = false, Name="fastJoin", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int fastJoin
	{
		get { return _fastJoin; }
		set { _fastJoin = value; }
	}
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
