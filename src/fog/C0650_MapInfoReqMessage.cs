/*
 * A protobuf-net contract with no declared fields, so it encodes to zero bytes unless unrecognized
 * fields were kept from earlier input.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace fog
{
    [ProtoContract(Name=@"C0650_MapInfoReqMessage")]
    [global::System.Serializable]
    public partial class C0650_MapInfoReqMessage : IExtensible
    {
        public C0650_MapInfoReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
