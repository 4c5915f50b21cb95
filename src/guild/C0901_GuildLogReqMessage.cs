/*
 * Request body with no declared fields, so it serializes to zero bytes unless unknown fields are
 * held in its extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0901_GuildLogReqMessage")]
    [global::System.Serializable]
    public partial class C0901_GuildLogReqMessage : IExtensible
    {
        public C0901_GuildLogReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
