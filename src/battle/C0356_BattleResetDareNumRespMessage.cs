/*
 * Reply to the dare-count reset. It holds a result code and info text, the battle id echoed back,
 * and two counters, battleResetNum and resetNum, on protobuf-net tags 1 to 5.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battle
{
[Serializable, ProtoContract(Name=@"C0356_BattleResetDareNumRespMessage")]
public class C0356_BattleResetDareNumRespMessage : IExtensible
{
	private int _result = default(int);
	[DefaultValue(default(int))]
	[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
	public int result
	{
		get { return _result; }
		set { _result = value; }
	}
	private string _info = string.Empty;
	[ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string info
	{
		get { return _info; }
		set { _info = value; }
	}
	private int _battleId = default(int);
	[DefaultValue(default(int))]
	[ProtoMember(3, IsRequired = false, Name=@"battleId", DataFormat = DataFormat.TwosComplement)]
	public int battleId
	{
		get { return _battleId; }
		set { _battleId = value; }
	}
	/// <summary>
	/// Tag 4. The code keeps no relation between this counter and resetNum; each is set and read on
	/// its own.
	/// </summary>
	private int _battleResetNum = default(int);
	[DefaultValue(default(int))]
	[ProtoMember(4, IsRequired = false, Name=@"battleResetNum", DataFormat = DataFormat.TwosComplement)]
	public int battleResetNum
	{
		get { return _battleResetNum; }
		set { _battleResetNum = value; }
	}
	/// <summary>
	/// Tag 5. Like every int in this class it defaults to 0, and 0 is omitted from the wire.
	/// </summary>
	private int _resetNum = default(int);
	[DefaultValue(default(int))]
	[ProtoMember(5, IsRequired = false, Name=@"resetNum", DataFormat = DataFormat.TwosComplement)]
	public int resetNum
	{
		get { return _resetNum; }
		set { _resetNum = value; }
	}
	/// <summary>
	/// Unknown tags read from the stream are stored here, so a later write keeps them.
	/// </summary>
	private IExtension extensionObject;
	IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
