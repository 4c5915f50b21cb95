/*
 * Defines an empty protobuf-net request for the one-key mail read. It carries no parameters, only
 * its message type.
 */
using System;
using System.Net.Sockets;
using ProtoBuf;

namespace mail
{
    [ProtoContract(Name=@"C0704_MailReadOneKeyReqMessage")]
    [global::System.Serializable]
    public partial class C0704_MailReadOneKeyReqMessage : IExtensible
    {
        public C0704_MailReadOneKeyReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
