/*
 * Declares an empty protobuf-net contract: an instance has no declared fields and writes nothing
 * except unknown fields kept in its extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0551_ArenaRefreshReqMessage")]
    [global::System.Serializable]
    public partial class C0551_ArenaRefreshReqMessage : IExtensible
    {
        public C0551_ArenaRefreshReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
