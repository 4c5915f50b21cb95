/*
 * Defines a protobuf-net request with two integers and a string field, under tags 1 to 3. Each of
 * the three is omitted when it equals its default value (0 or "").
 */
using System;
using ProtoBuf;

namespace herotrial
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1554_BattleRaidsReqMessage")]
    public class C1554_BattleRaidsReqMessage : IExtensible
  {
    private int _battleId;
    private int _raidsNum;
    /// <summary>
    /// Initialised to string.Empty, matching DefaultValue(""), so an unset value is neither sent
    /// nor read back as null.
    /// </summary>
    private string ___confirm = string.Empty;
    private IExtension extensionObject;

    public C1554_BattleRaidsReqMessage()
    {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="battleId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int battleId
    {
      get { return this._battleId; }
      set { this._battleId = value; }
    }

    /// <summary>
    /// raidsNum is sent as a signed varint with no range limit. A value of 0 is indistinguishable
    /// from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="raidsNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int raidsNum
    {
      get { return this._raidsNum; }
      set { this._raidsNum = value; }
    }

    /// <summary>
    /// The wire name here is set explicitly. Only tag 3 determines where the value lands in the
    /// encoded bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="__confirm", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string __confirm
    {
      get { return this.___confirm; }
      set { this.___confirm = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
