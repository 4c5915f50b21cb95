/*
 * Defines a protobuf-net request with two integer ids, a repeated list of hero ids, a summed
 * score, a sign string and an optional nested rounds item. All scalar fields are omitted when they
 * hold their default value. The id list is written one varint entry per element under tag 3.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using common;

namespace herotrial
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1553_HeroTrialEndReqMessage")]
    public class C1553_HeroTrialEndReqMessage : IExtensible
  {
    private int _battleId;
    private int _result;
    /// <summary>
    /// The list is created empty with the object and has no setter, so callers fill it through
    /// dieHeroIds.Add rather than by assigning a new list.
    /// </summary>
    private readonly List<int> _dieHeroIds = new List<int>();
    private int _sumBattleScore;
    private string _sign = string.Empty;
    private BattleRoundsItem _roundsItem;
    private IExtension extensionObject;

    public C1553_HeroTrialEndReqMessage()
    {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="battleId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int battleId
    {
      get { return this._battleId; }
      set { this._battleId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int result
    {
      get { return this._result; }
      set { this._result = value; }
    }

    /// <summary>
    /// The list is not packed, so each id becomes its own tag-3 varint. An empty list writes
    /// nothing at all, and duplicate ids are kept as separate entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name="dieHeroIds", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> dieHeroIds
    {
      get { return this._dieHeroIds; }
    }

    /// <summary>
    /// sumBattleScore is received as it is sent; this class does not compute it from any other
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="sumBattleScore", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int sumBattleScore
    {
      get { return this._sumBattleScore; }
      set { this._sumBattleScore = value; }
    }

    /// <summary>
    /// An empty sign is omitted from the wire, just as in the other optional string fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="sign", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string sign
    {
      get { return this._sign; }
      set { this._sign = value; }
    }

    /// <summary>
    /// A null roundsItem is skipped on write. Its contents are a separate BattleRoundsItem
    /// contract, encoded as a nested record under tag 6.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="roundsItem", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public BattleRoundsItem roundsItem
    {
      get { return this._roundsItem; }
      set { this._roundsItem = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
