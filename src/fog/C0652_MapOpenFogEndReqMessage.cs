/*
 * A protobuf-net contract with no fields of its own. Decoding keeps every incoming field as
 * unrecognized extension data, and encoding writes those fields back.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace fog
{
    [ProtoContract(Name=@"C0652_MapOpenFogEndReqMessage")]
    [global::System.Serializable]
    public partial class C0652_MapOpenFogEndReqMessage : IExtensible
    {
        public C0652_MapOpenFogEndReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
