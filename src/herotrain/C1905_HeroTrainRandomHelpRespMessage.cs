/*
 * Defines a protobuf-net reply holding only a result code under tag 1 and an info string under tag
 * 2.
 */
using System;
using ProtoBuf;

namespace herotrain
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1905_HeroTrainRandomHelpRespMessage")]
    public class C1905_HeroTrainRandomHelpRespMessage : IExtensible
  {
    private int _result;
    private string _info = string.Empty;
    private IExtension extensionObject;

    public C1905_HeroTrainRandomHelpRespMessage()
    {
    }

    /// <summary>
    /// A result of 0 is not written. Decoding an empty body therefore yields result 0 and info "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int result
    {
      get { return this._result; }
      set { this._result = value; }
    }

    /// <summary>
    /// Setting info to null is not blocked by the setter, which stores whatever value it is given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="info", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return this._info; }
      set { this._info = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
