/*
 * Defines a protobuf-net reply with a result code, an info string, two integer counters and two
 * repeated fields, tagged 1 to 6. The serializer reads and writes every value through the public
 * properties. The two lists have no setters, so decoding fills the list instances this object
 * already owns rather than assigning new ones.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace herotrain
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1902_HeroTrainCampRespMessage")]
    public class C1902_HeroTrainCampRespMessage : IExtensible
  {
    private int _result;
    /// <summary>
    /// Starting at string.Empty means a freshly built reply never hands out a null info. Because
    /// this matches DefaultValue(""), an empty info is left off the wire.
    /// </summary>
    private string _info = string.Empty;
    private int _helpNum;
    private int _helpedNum;
    /// <summary>
    /// Readonly and created with the object, so roleItems always returns this same list. The
    /// decoder appends each tag-5 element to it, which means decoding into an instance that already
    /// holds items adds to them rather than replacing them.
    /// </summary>
    private readonly List<HeroTrainRoleItem> _roleItems = new List<HeroTrainRoleItem>();
    private readonly List<string> _helperName = new List<string>();
    private IExtension extensionObject;

    public C1902_HeroTrainCampRespMessage()
    {
    }

    /// <summary>
    /// With IsRequired=false and DefaultValue(0), a result of 0 is skipped on write and read back
    /// as 0 when absent. TwosComplement is a plain varint, so a negative value takes ten bytes.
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

    [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="helpNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int helpNum
    {
      get { return this._helpNum; }
      set { this._helpNum = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="helpedNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int helpedNum
    {
      get { return this._helpedNum; }
      set { this._helpedNum = value; }
    }

    [global::ProtoBuf.ProtoMember(5, Name="roleItems", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public List<HeroTrainRoleItem> roleItems
    {
      get { return this._roleItems; }
    }

    [global::ProtoBuf.ProtoMember(6, Name="helperName", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public List<string> helperName
    {
      get { return this._helperName; }
    }

    /// <summary>
    /// Stores fields whose tags this contract does not declare, so they survive a
    /// decode-then-encode round trip. The store is created in extensionObject only when
    /// createIfMissing is true.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
