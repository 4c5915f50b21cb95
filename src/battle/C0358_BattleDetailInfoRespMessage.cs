/*
 * Detail info reply pairing a battleId on tag 1 with a dareNumMax value on tag 2, both
 * protobuf-net int fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battle
{
[Serializable, ProtoContract(Name=@"C0358_BattleDetailInfoRespMessage")]
public class C0358_BattleDetailInfoRespMessage : IExtensible
{
	private int _battleId = default(int);
	[DefaultValue(default(int))]
	[ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = DataFormat.TwosComplement)]
	public int battleId
	{
		get { return _battleId; }
		set { _battleId = value; }
	}
	/// <summary>
	/// This reply has no result or info fields. A dareNumMax of 0 is not written and reads back as
	/// 0.
	/// </summary>
	private int _dareNumMax = default(int);
	[DefaultValue(default(int))]
	[ProtoMember(2, IsRequired = false, Name=@"dareNumMax", DataFormat = DataFormat.TwosComplement)]
	public int dareNumMax
	{
		get { return _dareNumMax; }
		set { _dareNumMax = value; }
	}
	private IExtension extensionObject;
	IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
