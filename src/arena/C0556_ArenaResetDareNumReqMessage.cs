/*
 * Declares a protobuf-net contract with no fields; it serializes to an empty payload apart from
 * any unknown fields kept in its extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0556_ArenaResetDareNumReqMessage")]
    [global::System.Serializable]
    public partial class C0556_ArenaResetDareNumReqMessage : IExtensible
    {
        public C0556_ArenaResetDareNumReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
