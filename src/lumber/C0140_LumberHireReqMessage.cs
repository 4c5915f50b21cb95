/*
 * Defines an empty protobuf-net request for a lumber hire. It carries no fields, so only the
 * message type identifies it.
 */
using System;
using System.Net.Sockets;
using ProtoBuf;

namespace lumber
{
    [ProtoContract(Name=@"C0140_LumberHireReqMessage")]
    [global::System.Serializable]
    public partial class C0140_LumberHireReqMessage : IExtensible
    {
        public C0140_LumberHireReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
