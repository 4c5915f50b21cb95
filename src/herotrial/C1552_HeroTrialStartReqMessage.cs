/*
 * Defines a protobuf-net request pairing an integer id with an optional BattleDareItem from the
 * common namespace.
 */
using System;
using ProtoBuf;
using common;

namespace herotrial
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1552_HeroTrialStartReqMessage")]
    public class C1552_HeroTrialStartReqMessage : IExtensible
  {
    private int _id;
    private BattleDareItem _dareItem;
    private IExtension extensionObject;

    public C1552_HeroTrialStartReqMessage()
    {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int id
    {
      get { return this._id; }
      set { this._id = value; }
    }

    /// <summary>
    /// DefaultValue(null) means a null dareItem is simply not written, and decoding a message
    /// without tag 2 leaves the property null. Callers must therefore check it before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="dareItem", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public BattleDareItem dareItem
    {
      get { return this._dareItem; }
      set { this._dareItem = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
