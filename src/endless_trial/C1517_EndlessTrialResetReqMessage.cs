/*
 * Protobuf request with no declared fields; a new instance serializes to an empty body, and any
 * tags it receives are kept by the extension object and written back.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace endless_trial
{
    [ProtoContract(Name=@"C1517_EndlessTrialResetReqMessage")]
    [global::System.Serializable]
    public partial class C1517_EndlessTrialResetReqMessage : IExtensible
    {
        public C1517_EndlessTrialResetReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
