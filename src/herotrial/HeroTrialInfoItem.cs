/*
 * Defines two protobuf-net types. A panel entry carries an id, a remaining count and a repeated
 * list of info entries, and each info entry pairs a battle id with a star count. Each info entry
 * is encoded as a nested tag-3 record inside its panel entry, and the panel entries are in turn
 * nested inside a panel reply.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace herotrial
{
      /// <summary>
      /// Holds two integers, tags 1 and 2, each omitted when 0. An entry whose two values are both
      /// 0 is still kept as an empty record in the enclosing list.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="HeroTrialInfoItem")]
      public class HeroTrialInfoItem : IExtensible
    {
      private int _battleId;
      private int _maxStar;
      private IExtension extensionObject;

      public HeroTrialInfoItem()
      {
      }

      [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="battleId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
      public int battleId
      {
        get { return this._battleId; }
        set { this._battleId = value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="maxStar", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
      public int maxStar
      {
        get { return this._maxStar; }
        set { this._maxStar = value; }
      }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
    }

    /// <summary>
    /// The wire order is set by the tags: id is tag 1, surplusNum is tag 2 and infoItems is tag 3,
    /// even though the fields are declared in a different order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="HeroTrialPanelItem")]
    public class HeroTrialPanelItem : IExtensible
  {
    private int _id;
    /// <summary>
    /// The list is readonly, so the decoder appends each tag-3 record to this instance. It is
    /// empty, never null, when no info entries arrive.
    /// </summary>
    private readonly List<HeroTrialInfoItem> _infoItems = new List<HeroTrialInfoItem>();
    private int _surplusNum;
    private IExtension extensionObject;

    public HeroTrialPanelItem()
    {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int id
    {
      get { return this._id; }
      set { this._id = value; }
    }

    /// <summary>
    /// surplusNum is tag 2 even though its field is declared after the list. Swapping tags to match
    /// the declaration order would break existing peers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="surplusNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int surplusNum
    {
      get { return this._surplusNum; }
      set { this._surplusNum = value; }
    }

    /// <summary>
    /// Repeated entries keep the order they arrived in, and duplicates with the same battleId are
    /// not merged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name="infoItems", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public List<HeroTrialInfoItem> infoItems
    {
      get { return this._infoItems; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
