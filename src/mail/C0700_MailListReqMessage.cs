/*
 * Defines an empty protobuf-net request for the mail list. With no fields, only the message type
 * identifies it.
 */
using System;
using System.Net.Sockets;
using ProtoBuf;

namespace mail
{
    [ProtoContract(Name=@"C0700_MailListReqMessage")]
    [global::System.Serializable]
    public partial class C0700_MailListReqMessage : IExtensible
    {
        public C0700_MailListReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
