/*
 * Holds the reply to a raid request as a protobuf-net contract: a result code and info text, the
 * battle id, attribute and goods lists, an experience gain and a battle type. protobuf-net matches
 * fields by the ProtoMember tags 1 to 7, so those numbers, not the property names, must agree with
 * the other side's schema.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace battle
{

[Serializable, ProtoContract(Name=@"C0353_BattleRaidsRespMessage")]
public class C0353_BattleRaidsRespMessage : IExtensible
{
	private int _result;
	[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(default(int))]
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
	[ProtoMember(3, IsRequired = false, Name=@"battleId", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(default(int))]
	public int battleId
	{
		get { return _battleId; }
		set { _battleId = value; }
	}
	/// <summary>
	/// Get-only and never null. On read, protobuf-net adds each decoded tag-4 entry to this
	/// existing list, and an empty list writes nothing.
	/// </summary>
	private readonly List<common.AttriTypeValueItem> _attrList = new List<common.AttriTypeValueItem>();
	[ProtoMember(4, Name=@"attrList", DataFormat = DataFormat.Default)]
	public List<common.AttriTypeValueItem> attrList
	{
		get { return _attrList; }
	}
	private int _roleExpAdd;
	[ProtoMember(5, IsRequired = false, Name=@"roleExpAdd", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(default(int))]
	public int roleExpAdd
	{
		get { return _roleExpAdd; }
		set { _roleExpAdd = value; }
	}
	private readonly List<BattleRaidsGoodsItem> _raidsGoodsItems = new List<BattleRaidsGoodsItem>();
	[ProtoMember(6, Name=@"raidsGoodsItems", DataFormat = DataFormat.Default)]
	public List<BattleRaidsGoodsItem> raidsGoodsItems
	{
		get { return _raidsGoodsItems; }
	}
	/// <summary>
	/// Every int here is a TwosComplement varint, so a negative value takes ten bytes. A value of 0
	/// matches DefaultValue and is left off the wire.
	/// </summary>
	private int _battleType = default(int);
	[DefaultValue(default(int))]
	[ProtoMember(7, IsRequired = false, Name=@"battleType", DataFormat = DataFormat.TwosComplement)]
	public int battleType
	{
		get { return _battleType; }
		set { _battleType = value; }
	}
	private IExtension extensionObject;
	IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
