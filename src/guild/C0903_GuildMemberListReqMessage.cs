/*
 * Request body with no fields of its own. An instance serializes to an empty message, and any
 * unknown fields read into it are kept in its extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0903_GuildMemberListReqMessage")]
    [global::System.Serializable]
    public partial class C0903_GuildMemberListReqMessage : IExtensible
    {
        public C0903_GuildMemberListReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
