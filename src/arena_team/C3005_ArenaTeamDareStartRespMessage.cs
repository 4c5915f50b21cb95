/*
 * Empty protobuf message: with no declared fields it serializes to zero bytes, though unknown
 * fields it receives are kept in the extension slot.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena_team
{
    [ProtoContract(Name=@"C3005_ArenaTeamDareStartRespMessage")]
    [global::System.Serializable]
    public partial class C3005_ArenaTeamDareStartRespMessage : IExtensible
    {
        public C3005_ArenaTeamDareStartRespMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
