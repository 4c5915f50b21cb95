/*
 * Request to escape a battle, holding a flag type and a generic param as protobuf-net int fields 1
 * and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battle
{
[Serializable, ProtoContract(Name=@"C0355_BattleEscapeReqMessage")]
public class C0355_BattleEscapeReqMessage : IExtensible
{
	private int _battleFlagType = default(int);
	[DefaultValue(default(int))]
	[ProtoMember(1, IsRequired = false, Name=@"battleFlagType", DataFormat = DataFormat.TwosComplement)]
	public int battleFlagType
	{
		get { return _battleFlagType; }
		set { _battleFlagType = value; }
	}
	/// <summary>
	/// Encoded as a TwosComplement varint: a value such as -1 costs ten bytes, and 0 is omitted
	/// entirely.
	/// </summary>
	private int _param;
	[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(default(int))]
	public int param
	{
		get { return _param; }
		set { _param = value; }
	}
	private IExtension extensionObject;
	IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
