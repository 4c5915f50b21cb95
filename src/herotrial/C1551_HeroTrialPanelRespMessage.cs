/*
 * Defines a protobuf-net reply with a result code, an info string and a repeated list of panel
 * entries. Each panel entry is written as a nested tag-3 record and appended to panelItems on
 * decode.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace herotrial
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1551_HeroTrialPanelRespMessage")]
    public class C1551_HeroTrialPanelRespMessage : IExtensible
  {
    private int _result;
    private string _info = string.Empty;
    /// <summary>
    /// HeroTrialPanelItem itself nests a list of HeroTrialInfoItem, so a single reply can carry two
    /// levels of repeated records.
    /// </summary>
    private readonly List<HeroTrialPanelItem> _panelItems = new List<HeroTrialPanelItem>();
    private IExtension extensionObject;

    public C1551_HeroTrialPanelRespMessage()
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
    /// Decoding into a reused instance appends to the panels already held, because the list is kept
    /// rather than replaced.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name="panelItems", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public List<HeroTrialPanelItem> panelItems
    {
      get { return this._panelItems; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
