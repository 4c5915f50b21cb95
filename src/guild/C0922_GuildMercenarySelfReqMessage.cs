/*
 * Declares an empty protobuf-net contract that serializes to zero bytes. Unrecognized fields read
 * into it are kept in extensionObject and written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0922_GuildMercenarySelfReqMessage")]
    [global::System.Serializable]
    public partial class C0922_GuildMercenarySelfReqMessage : IExtensible
    {
        public C0922_GuildMercenarySelfReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
