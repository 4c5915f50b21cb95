/*
 * Reply holding a status and an info text, a repeated list of common.HeroInfoItem entries, the
 * integers maxRoleLevel, battleId, battleTimes and selfIndex, and a sign string. protobuf-net maps
 * each property to the field number in its ProtoMember attribute. Every scalar field is optional,
 * and one equal to its default of 0 or an empty string is not written. The receiver reads a
 * missing field back as that same default.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace team_copy
{
[Serializable, ProtoContract(Name="C1958_TeamCopyBattleStartRespMessage")]
public class C1958_TeamCopyBattleStartRespMessage : IExtensible
{
	private int _status;
	[ProtoMember(1, IsRequired = false, Name="status", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int status
	{
		get { return _status; }
		set { _status = value; }
	}
	private string _info = string.Empty;
	[ProtoMember(2, IsRequired = false, Name="info", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string info
	{
		get { return _info; }
		set { _info = value; }
	}
	/// <summary>
	/// The list is created once and has no setter, so protobuf-net fills it by adding each decoded
	/// entry. Merging into an existing instance therefore appends to the old entries unless the
	/// caller clears the list first. An empty list writes nothing for field 3.
	/// </summary>
	private readonly List<common.HeroInfoItem> _heroList = new List<common.HeroInfoItem>();
	[ProtoMember(3, Name="heroList", DataFormat = DataFormat.Default)]
	public List<common.HeroInfoItem> heroList
	{
		get { return _heroList; }
	}
	private int _maxRoleLevel;
	[ProtoMember(4, IsRequired = false, Name="maxRoleLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int maxRoleLevel
	{
		get { return _maxRoleLevel; }
		set { _maxRoleLevel = value; }
	}
	private int _battleId;
	/// <summary>
	/// A battleId of 0 is not sent and decodes as 0, so 0 cannot be told apart from an unset id.
	/// </summary>
	[ProtoMember(5, IsRequired = false, Name="battleId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int battleId
	{
		get { return _battleId; }
		set { _battleId = value; }
	}
	private int _battleTimes;
	[ProtoMember(6, IsRequired = false, Name="battleTimes", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int battleTimes
	{
		get { return _battleTimes; }
		set { _battleTimes = value; }
	}
	private string _sign = string.Empty;
	/// <summary>
	/// Empty by default, and an empty sign is omitted from the output.
	/// </summary>
	[ProtoMember(7, IsRequired = false, Name="sign", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string sign
	{
		get { return _sign; }
		set { _sign = value; }
	}
	private int _selfIndex;
	[ProtoMember(8, IsRequired = false, Name="selfIndex", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int selfIndex
	{
		get { return _selfIndex; }
		set { _selfIndex = value; }
	}
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
