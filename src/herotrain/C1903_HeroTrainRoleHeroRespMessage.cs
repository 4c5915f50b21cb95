/*
 * Defines a protobuf-net reply with a result code, an info string and a repeated list of hero
 * entries. It also defines the element type for that list, which holds six integer fields. Each
 * entry is encoded as its own nested, length-delimited record under tag 3 of the reply, and is
 * decoded into a new HeroTrainHeroItem that is appended to heroItems.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace herotrain
{
      /// <summary>
      /// Holds six integers, tags 1 to 6, each written as a varint and each omitted when it is 0.
      /// An entry whose fields are all 0 still appears in the outer list, as an empty nested
      /// record.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="HeroTrainHeroItem")]
      public class HeroTrainHeroItem : IExtensible
    {
      private int _heroId;
      private int _heroTid;
      private int _heroLevel;
      private int _quality;
      private int _curExp;
      /// <summary>
      /// helpState is stored as a bare integer with no range check. Any int value round-trips
      /// unchanged.
      /// </summary>
      private int _helpState;
      private IExtension extensionObject;

      public HeroTrainHeroItem()
      {
      }

      [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="heroId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
      public int heroId
      {
        get { return this._heroId; }
        set { this._heroId = value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="heroTid", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
      public int heroTid
      {
        get { return this._heroTid; }
        set { this._heroTid = value; }
      }

      [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="heroLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
      public int heroLevel
      {
        get { return this._heroLevel; }
        set { this._heroLevel = value; }
      }

      [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="quality", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
      public int quality
      {
        get { return this._quality; }
        set { this._quality = value; }
      }

      [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="curExp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
      public int curExp
      {
        get { return this._curExp; }
        set { this._curExp = value; }
      }

      [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="helpState", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
      public int helpState
      {
        get { return this._helpState; }
        set { this._helpState = value; }
      }

    /// <summary>
    /// Keeps the unknown tags of each nested entry separately from the unknown tags of the
    /// enclosing reply.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
    }

    /// <summary>
    /// A failed reply with no heroes writes only result and info. An empty heroItems list emits
    /// nothing, so the reader cannot tell it apart from a list that was never sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1903_HeroTrainRoleHeroRespMessage")]
    public class C1903_HeroTrainRoleHeroRespMessage : IExtensible
  {
    private int _result;
    private string _info = string.Empty;
    /// <summary>
    /// The list is never null, so callers can iterate heroItems without a null check even when no
    /// entries were decoded.
    /// </summary>
    private readonly List<HeroTrainHeroItem> _heroItems = new List<HeroTrainHeroItem>();
    private IExtension extensionObject;

    public C1903_HeroTrainRoleHeroRespMessage()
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
    /// DataFormat.Default on a list of messages writes one tag-3 record per element. For example,
    /// three heroes produce three tag-3 records, and they are decoded back in the same order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name="heroItems", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public List<HeroTrainHeroItem> heroItems
    {
      get { return this._heroItems; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
