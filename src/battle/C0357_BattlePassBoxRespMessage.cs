/*
 * Reply to the pass box request. It carries a result code, info text, the battle id, and two
 * repeated lists, attributes and goods, on protobuf-net tags 1 to 5.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace battle
{

[Serializable, ProtoContract(Name=@"C0357_BattlePassBoxRespMessage")]
public class C0357_BattlePassBoxRespMessage : IExtensible
{
	private int _result;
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
	private int _battleId;
	[DefaultValue(default(int))]
	[ProtoMember(3, IsRequired = false, Name=@"battleId", DataFormat = DataFormat.TwosComplement)]
	public int battleId
	{
		get { return _battleId; }
		set { _battleId = value; }
	}
	/// <summary>
	/// Readonly with no setter. protobuf-net adds decoded tag-4 entries to this instance rather
	/// than replacing it, so callers change it with Add or Clear.
	/// </summary>
	private readonly List<common.AttriTypeValueItem> _attris = new List<common.AttriTypeValueItem>();
	[ProtoMember(4, Name=@"attris", DataFormat = DataFormat.Default)]
	public List<common.AttriTypeValueItem> attris
	{
		get { return _attris; }
	}
	/// <summary>
	/// Repeated field on tag 5. An empty list writes no bytes, and the list is never null after
	/// construction.
	/// </summary>
	private readonly List<common.GoodsItem> _goods = new List<common.GoodsItem>();
	[ProtoMember(5, Name=@"goods", DataFormat = DataFormat.Default)]
	public List<common.GoodsItem> goods
	{
		get { return _goods; }
	}
	private IExtension extensionObject;
	IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
