/*
 * Defines a protobuf-net message whose only content is a repeated list of hero ids under tag 1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace herotrain
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1907_HeroTrainHeroInTrainRespMessage")]
    public class C1907_HeroTrainHeroInTrainRespMessage : IExtensible
  {
    private readonly List<int> _heroIdList = new List<int>();
    private IExtension extensionObject;

    public C1907_HeroTrainHeroInTrainRespMessage()
    {
    }

    /// <summary>
    /// The attribute does not mark the list as packed, so each id is written as its own tag-1
    /// varint. For example, ids 5, 7 and 9 produce three separate tag-1 entries, and they decode
    /// back in that order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name="heroIdList", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> heroIdList
    {
      get { return this._heroIdList; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
