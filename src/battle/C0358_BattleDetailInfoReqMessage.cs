/*
 * Request for a battle's detail info, holding only the battleId as protobuf-net field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battle
{
[Serializable, ProtoContract(Name=@"C0358_BattleDetailInfoReqMessage")]
public class C0358_BattleDetailInfoReqMessage : IExtensible
{
	/// <summary>
	/// TwosComplement varint. A value of 0 equals DefaultValue and is not serialized, so id 0
	/// cannot be sent explicitly.
	/// </summary>
	private int _battleId = default(int);
	[DefaultValue(default(int))]
	[ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = DataFormat.TwosComplement)]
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
