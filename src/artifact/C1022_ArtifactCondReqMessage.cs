/*
 * Holds a request with a single optional integer under tag 1; a value of 0 is not written, leaving
 * the message empty on the wire.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace artifact
{
    [ProtoContract(Name=@"C1022_ArtifactCondReqMessage")]
    [global::System.Serializable]
    public partial class C1022_ArtifactCondReqMessage : IExtensible
    {
        public C1022_ArtifactCondReqMessage() {}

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
