/*
 * Defines a protobuf-net reply with a result code, an info string, and five integers that repeat
 * the request's target role and hero ids alongside the hero's level, experience and help state.
 * All seven fields are optional, with defaults of 0 or "", so any field left at its default is
 * omitted from the wire.
 */
using System;
using ProtoBuf;

namespace herotrain
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1904_HeroTrainHelpRespMessage")]
    public class C1904_HeroTrainHelpRespMessage : IExtensible
  {
    private int _result;
    private string _info = string.Empty;
    /// <summary>
    /// Tag 3 here is targetRoleId, while in the request targetRoleId is tag 1. The tags are set per
    /// contract, so the two classes cannot decode each other's bytes.
    /// </summary>
    private int _targetRoleId;
    private int _heroId;
    private int _heroLevel;
    private int _heroCurExp;
    /// <summary>
    /// Holds the hero's help state as a plain int. A value of 0 is indistinguishable from an absent
    /// field.
    /// </summary>
    private int _heroHelpState;
    private IExtension extensionObject;

    public C1904_HeroTrainHelpRespMessage()
    {
    }

    /// <summary>
    /// The tag numbers, not the order the fields are declared in, fix the wire layout. Renumbering
    /// a tag breaks compatibility with peers that still use the old number.
    /// </summary>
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

    [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="targetRoleId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int targetRoleId
    {
      get { return this._targetRoleId; }
      set { this._targetRoleId = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="heroId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int heroId
    {
      get { return this._heroId; }
      set { this._heroId = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="heroLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int heroLevel
    {
      get { return this._heroLevel; }
      set { this._heroLevel = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="heroCurExp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int heroCurExp
    {
      get { return this._heroCurExp; }
      set { this._heroCurExp = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="heroHelpState", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int heroHelpState
    {
      get { return this._heroHelpState; }
      set { this._heroHelpState = value; }
    }

    /// <summary>
    /// Unknown tags received from a peer are parked here, and they are written out again if this
    /// object is re-serialized.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
