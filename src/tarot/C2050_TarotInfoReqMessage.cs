/*
 * Defines a protobuf-net message with no fields of its own; it encodes to an empty payload unless
 * unknown fields were captured, so only its type distinguishes it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace tarot
{
    [ProtoContract(Name=@"C2050_TarotInfoReqMessage")]
    [global::System.Serializable]
    public partial class C2050_TarotInfoReqMessage : IExtensible
    {
        public C2050_TarotInfoReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
