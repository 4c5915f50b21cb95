/*
 * Protobuf request with no declared fields, so serializing a new instance yields a zero-length
 * body; any unknown tags read in are kept by the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace drawcard
{
    [ProtoContract(Name=@"C0601_DrawCardInfoReqMessage")]
    [global::System.Serializable]
    public partial class C0601_DrawCardInfoReqMessage : IExtensible
    {
        public C0601_DrawCardInfoReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
