/*
 * Empty request message that declares no fields, so it serializes to zero bytes; any fields
 * received are held only in the extension store.
 */
using System;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name = "C0900_GuildInfoReqMessage")]
    [Serializable]
    public class C0900_GuildInfoReqMessage : IExtensible
    {
        public C0900_GuildInfoReqMessage()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }
}
