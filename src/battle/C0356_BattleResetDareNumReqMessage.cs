/*
 * Request to reset the dare count of one battle, identified by the single protobuf-net field
 * battleId on tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battle
{
[Serializable, ProtoContract(Name=@"C0356_BattleResetDareNumReqMessage")]
public class C0356_BattleResetDareNumReqMessage : IExtensible
{
	/// <summary>
	/// A battleId of 0 equals DefaultValue and is not sent, so the receiver sees the field as
	/// missing.
	/// </summary>
	private int _battleId = default(int);
	[ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(default(int))]
	public int battleId
	{
		get { return _battleId; }
		set { _battleId = value; }
	}
	private IExtension extensionObject;
	IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
