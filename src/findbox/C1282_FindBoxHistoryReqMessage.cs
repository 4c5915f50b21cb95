/*
 * A protobuf-net contract without fields whose only state is the lazily created store for
 * unrecognized input fields. While that store is unused, an instance encodes to zero bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace findbox
{
    [ProtoContract(Name=@"C1282_FindBoxHistoryReqMessage")]
    [global::System.Serializable]
    public partial class C1282_FindBoxHistoryReqMessage : IExtensible
    {
        public C1282_FindBoxHistoryReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
