/*
 * Defines a protobuf-net message with no fields of its own; encoded, it is empty unless unknown
 * fields were captured, so it is told apart only by its type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace tarot
{
    [ProtoContract(Name=@"C2054_TarotIntroductionReqMessage")]
    [global::System.Serializable]
    public partial class C2054_TarotIntroductionReqMessage : IExtensible
    {
        public C2054_TarotIntroductionReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
