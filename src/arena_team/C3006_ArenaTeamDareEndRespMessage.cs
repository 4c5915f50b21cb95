/*
 * Fieldless protobuf message: its presence alone is its content, and any extra fields read from a
 * peer survive in the extension slot.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena_team
{
    [ProtoContract(Name=@"C3006_ArenaTeamDareEndRespMessage")]
    [global::System.Serializable]
    public partial class C3006_ArenaTeamDareEndRespMessage : IExtensible
    {
        public C3006_ArenaTeamDareEndRespMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
