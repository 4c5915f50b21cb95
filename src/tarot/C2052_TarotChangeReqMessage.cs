/*
 * Defines a protobuf-net message with no members of its own; it encodes to zero bytes unless
 * unknown fields were captured, so only its type identifies it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace tarot
{
    [ProtoContract(Name=@"C2052_TarotChangeReqMessage")]
    [global::System.Serializable]
    public partial class C2052_TarotChangeReqMessage : IExtensible
    {
        public C2052_TarotChangeReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
