/*
 * Defines a protobuf-net new-mail message with no fields. Receiving the message type itself is its
 * whole content.
 */
using System;
using System.Net.Sockets;
using ProtoBuf;

namespace mail
{
    [ProtoContract(Name=@"C0703_MailNewRespMessage")]
    [global::System.Serializable]
    public partial class C0703_MailNewRespMessage : IExtensible
    {
        public C0703_MailNewRespMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
