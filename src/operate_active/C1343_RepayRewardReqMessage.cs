/*
 * Protobuf-net request with no fields of its own, so it encodes to an empty body unless extension
 * data was kept.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"C1343_RepayRewardReqMessage")]
    [global::System.Serializable]
    public partial class C1343_RepayRewardReqMessage : IExtensible
    {
        public C1343_RepayRewardReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
