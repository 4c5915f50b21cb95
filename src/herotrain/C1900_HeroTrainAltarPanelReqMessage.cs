/*
 * An empty protobuf-net request with no mapped fields; it serializes to zero bytes unless
 * extension data was stored in it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace herotrain
{
    [ProtoContract(Name=@"C1900_HeroTrainAltarPanelReqMessage")]
    [global::System.Serializable]
    public partial class C1900_HeroTrainAltarPanelReqMessage : IExtensible
    {
        public C1900_HeroTrainAltarPanelReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
