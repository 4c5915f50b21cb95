/*
 * Holds a request with one optional integer under protobuf tag 1, plus an extension slot that
 * keeps fields it does not declare.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace artifact
{
    [ProtoContract(Name=@"C1023_ArtifactUnlockReqMessage")]
    [global::System.Serializable]
    public partial class C1023_ArtifactUnlockReqMessage : IExtensible
    {
        public C1023_ArtifactUnlockReqMessage() {}

        private int _artifactId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"artifactId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int artifactId
        {
            get { return _artifactId; }
            set { _artifactId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
