/*
 * Defines a protobuf-net reply with a result code and an info string, two optional nested messages
 * (an award item and a hero info item), and a sign string. Both nested messages read back as null
 * when absent, and the two strings read back as "".
 */
using System;
using ProtoBuf;
using common;

namespace herotrial
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1552_HeroTrialStartRespMessage")]
    public class C1552_HeroTrialStartRespMessage : IExtensible
  {
    private int _result;
    private string _info = string.Empty;
    /// <summary>
    /// This nested message is written length-delimited under tag 3 only when it is non-null.
    /// </summary>
    private BattleAwardItem _awardItem;
    /// <summary>
    /// Null unless tag 4 is present in the received bytes. It is independent of awardItem, so
    /// either one can be set without the other.
    /// </summary>
    private HeroInfoItem _mercenaryInfo;
    /// <summary>
    /// Initialised to string.Empty so that an unsent sign reads as "" rather than null.
    /// </summary>
    private string _sign = string.Empty;
    private IExtension extensionObject;

    public C1552_HeroTrialStartRespMessage()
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

    [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="awardItem", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public BattleAwardItem awardItem
    {
      get { return this._awardItem; }
      set { this._awardItem = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="mercenaryInfo", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public HeroInfoItem mercenaryInfo
    {
      get { return this._mercenaryInfo; }
      set { this._mercenaryInfo = value; }
    }

    /// <summary>
    /// The sign is carried as an opaque string. Nothing in this class reads, builds or checks its
    /// contents.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="sign", DataFormat=global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string sign
    {
      get { return this._sign; }
      set { this._sign = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
