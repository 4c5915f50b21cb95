/*
 * Defines a protobuf-net message that declares no fields, so its encoded form is empty apart from
 * any captured unknown fields, and its type alone marks it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace tarot
{
    [ProtoContract(Name=@"C2051_TarotDoneReqMessage")]
    [global::System.Serializable]
    public partial class C2051_TarotDoneReqMessage : IExtensible
    {
        public C2051_TarotDoneReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
