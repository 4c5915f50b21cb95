/*
 * Declares an empty protobuf-net contract, so an instance writes no bytes. Fields received for it
 * are parked in extensionObject, so re-serializing keeps them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0924_GuildMercenaryAllReqMessage")]
    [global::System.Serializable]
    public partial class C0924_GuildMercenaryAllReqMessage : IExtensible
    {
        public C0924_GuildMercenaryAllReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
