/*
 * Empty protobuf contract whose output is zero bytes; unknown incoming fields are kept by the
 * extension slot and written out again on serialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena_team
{
    [ProtoContract(Name=@"C3007_ArenaTeamSectionAwardInfoReqMessage")]
    [global::System.Serializable]
    public partial class C3007_ArenaTeamSectionAwardInfoReqMessage : IExtensible
    {
        public C3007_ArenaTeamSectionAwardInfoReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
