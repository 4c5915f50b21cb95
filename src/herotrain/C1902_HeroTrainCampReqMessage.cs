/*
 * An empty protobuf-net request with no mapped fields; only stored extension data would produce
 * any bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace herotrain
{
    [ProtoContract(Name=@"C1902_HeroTrainCampReqMessage")]
    [global::System.Serializable]
    public partial class C1902_HeroTrainCampReqMessage : IExtensible
    {
        public C1902_HeroTrainCampReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
