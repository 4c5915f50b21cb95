/*
 * Defines a protobuf-net login completion message with no fields of its own. Its body on the wire
 * is empty unless extension data was kept from a decode.
 */
using System;
using System.Net.Sockets;
using ProtoBuf;

namespace login
{
    [ProtoContract(Name=@"C0004_LoginComplatedRespMessage")]
    [global::System.Serializable]
    public partial class C0004_LoginComplatedRespMessage : IExtensible
    {
        public C0004_LoginComplatedRespMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
