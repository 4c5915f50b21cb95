/*
 * Request holding the integers battleId, result and sumBattleScore, a sign string and a
 * common.BattleRoundsItem sub-message as fields 1 to 5 for protobuf-net. Every field is optional;
 * the integers default to 0 and sign to an empty string, and a value equal to its default is not
 * written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace team_copy
{
[Serializable, ProtoContract(Name="C1959_TeamCopyBattleEndReqMessage")]
public class C1959_TeamCopyBattleEndReqMessage : IExtensible
{
	private int _battleId;
	[ProtoMember(1, IsRequired = false, Name="battleId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int battleId
	{
		get { return _battleId; }
		set { _battleId = value; }
	}
	private int _result;
	[ProtoMember(2, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int result
	{
		get { return _result; }
		set { _result = value; }
	}
	private int _sumBattleScore;
	/// <summary>
	/// Stored as a signed 32-bit int, so totals beyond 2147483647 cannot be held in this field.
	/// </summary>
	[ProtoMember(3, IsRequired = false, Name="sumBattleScore", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int sumBattleScore
	{
		get { return _sumBattleScore; }
		set { _sumBattleScore = value; }
	}
	private string _sign = string.Empty;
	[ProtoMember(4, IsRequired = false, Name="sign", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string sign
	{
		get { return _sign; }
		set { _sign = value; }
	}
	/// <summary>
	/// Null by default, so field 5 is only written once a BattleRoundsItem is assigned. Readers
	/// have to allow for roundsItem being null when the sender left it out.
	/// </summary>
	private common.BattleRoundsItem _roundsItem = null;
	[ProtoMember(5, IsRequired = false, Name="roundsItem", DataFormat = DataFormat.Default)]
	[DefaultValue(null)]
	public common.BattleRoundsItem roundsItem
	{
		get { return _roundsItem; }
		set { _roundsItem = value; }
	}
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
