/*
 * Defines a protobuf-net request with no fields of its own. Without extension data it encodes to
 * an empty body.
 */
using System;
using ProtoBuf;

namespace herotrain
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1905_HeroTrainRandomHelpReqMessage")]
    public class C1905_HeroTrainRandomHelpReqMessage : IExtensible
  {
    private IExtension extensionObject;

    public C1905_HeroTrainRandomHelpReqMessage()
    {
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
