/*
 * Carries no fields and serializes to zero bytes, so sending it only marks the request. Unknown
 * tags are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace sign
{
    [ProtoContract(Name=@"C0120_SignInfoReqMessage")]
    [global::System.Serializable]
    public partial class C0120_SignInfoReqMessage : IExtensible
    {
        public C0120_SignInfoReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
