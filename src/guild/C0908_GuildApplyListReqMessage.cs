/*
 * Declares an empty protobuf-net contract that serializes to zero bytes. Any fields it receives
 * are held in extensionObject, so they survive a round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0908_GuildApplyListReqMessage")]
    [global::System.Serializable]
    public partial class C0908_GuildApplyListReqMessage : IExtensible
    {
        public C0908_GuildApplyListReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
