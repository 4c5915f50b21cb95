/*
 * No declared fields: the message serializes to zero bytes, and unknown fields read from a peer
 * are kept in the extension slot.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena_team
{
    [ProtoContract(Name=@"C3008_ArenaTeamSectionAwardRespMessage")]
    [global::System.Serializable]
    public partial class C3008_ArenaTeamSectionAwardRespMessage : IExtensible
    {
        public C3008_ArenaTeamSectionAwardRespMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
