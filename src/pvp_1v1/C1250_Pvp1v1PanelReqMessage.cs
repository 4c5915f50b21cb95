/*
 * An empty protobuf-net request with no mapped fields. Its only state is the lazily created
 * extension store, so an instance with no extension data serializes to zero bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_1v1
{
    [ProtoContract(Name=@"C1250_Pvp1v1PanelReqMessage")]
    [global::System.Serializable]
    public partial class C1250_Pvp1v1PanelReqMessage : IExtensible
    {
        public C1250_Pvp1v1PanelReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
