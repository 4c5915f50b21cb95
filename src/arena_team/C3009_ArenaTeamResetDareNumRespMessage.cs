/*
 * Empty protobuf message with only an extension slot, so its serialized form is empty unless it
 * was read with fields it does not declare.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena_team
{
    [ProtoContract(Name=@"C3009_ArenaTeamResetDareNumRespMessage")]
    [global::System.Serializable]
    public partial class C3009_ArenaTeamResetDareNumRespMessage : IExtensible
    {
        public C3009_ArenaTeamResetDareNumRespMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
