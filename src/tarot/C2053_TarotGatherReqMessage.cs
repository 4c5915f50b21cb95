/*
 * Defines a protobuf-net message without fields, so the payload is empty apart from any carried
 * unknown fields and the message type is its only content.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace tarot
{
    [ProtoContract(Name=@"C2053_TarotGatherReqMessage")]
    [global::System.Serializable]
    public partial class C2053_TarotGatherReqMessage : IExtensible
    {
        public C2053_TarotGatherReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
