/*
 * Defines a protobuf-net request with a single altarId field under tag 1, sent as a varint and
 * omitted when it is 0.
 */
using System;
using ProtoBuf;

namespace herotrain
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1906_HeroTrainOpenAltarReqMessage")]
    public class C1906_HeroTrainOpenAltarReqMessage : IExtensible
  {
    private int _altarId;
    private IExtension extensionObject;

    public C1906_HeroTrainOpenAltarReqMessage()
    {
    }

    /// <summary>
    /// No bounds are enforced. Any int, including a negative one, is stored and encoded as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="altarId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int altarId
    {
      get { return this._altarId; }
      set { this._altarId = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
