/*
 * Defines a protobuf-net request with no fields. Without extension data it encodes to an empty
 * body.
 */
using System;
using ProtoBuf;

namespace herotrial
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1551_HeroTrialPanelReqMessage")]
    public class C1551_HeroTrialPanelReqMessage : IExtensible
  {
    private IExtension extensionObject;

    public C1551_HeroTrialPanelReqMessage()
    {
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
