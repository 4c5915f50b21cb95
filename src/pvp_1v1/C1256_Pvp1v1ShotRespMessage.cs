/*
 * Defines a protobuf-net message with no declared fields. Every tag it receives goes into the
 * extension object, and a fresh instance serializes to zero bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_1v1
{
    [ProtoContract(Name=@"C1256_Pvp1v1ShotRespMessage")]
    [global::System.Serializable]
    public partial class C1256_Pvp1v1ShotRespMessage : IExtensible
    {
        public C1256_Pvp1v1ShotRespMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
