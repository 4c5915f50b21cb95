/*
 * Defines a protobuf-net reply with a result code, an info string and an optional nested
 * BattleResultItem under tag 3.
 */
using System;
using ProtoBuf;
using common;

namespace herotrial
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1553_HeroTrialEndRespMessage")]
    public class C1553_HeroTrialEndRespMessage : IExtensible
  {
    private int _result;
    private string _info = string.Empty;
    /// <summary>
    /// Starts as null and stays null after decoding unless tag 3 is present, so readers must test
    /// it before dereferencing.
    /// </summary>
    private BattleResultItem _resultItem;
    private IExtension extensionObject;

    public C1553_HeroTrialEndRespMessage()
    {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int result
    {
      get { return this._result; }
      set { this._result = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="info", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return this._info; }
      set { this._info = value; }
    }

    /// <summary>
    /// When the field is non-null it is encoded length-delimited. The nested contract decides its
    /// own layout.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="resultItem", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public BattleResultItem resultItem
    {
      get { return this._resultItem; }
      set { this._resultItem = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
