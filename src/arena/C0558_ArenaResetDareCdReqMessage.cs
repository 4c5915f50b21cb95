/*
 * Empty protobuf-net contract: it has no declared fields, so an instance writes nothing except
 * unknown fields preserved in its extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0558_ArenaResetDareCdReqMessage")]
    [global::System.Serializable]
    public partial class C0558_ArenaResetDareCdReqMessage : IExtensible
    {
        public C0558_ArenaResetDareCdReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
