/*
 * Groups an identifier at tag 2 with a repeated list of ArtifactAttrItem at tag 1. It is the
 * element type of C1021_ArtifactListRespMessage's list and the optional payload of
 * C1023_ArtifactUnlockRespMessage.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace artifact
{
    [ProtoContract(Name=@"ArtifactItem")]
    [global::System.Serializable]
    public partial class ArtifactItem : IExtensible
    {
        public ArtifactItem() {}

        /// <summary>
        /// Readonly and getter-only, so the list is never null; protobuf-net appends decoded items
        /// to it, and reading into a reused instance adds to old entries rather than replacing
        /// them.
        /// </summary>
        private readonly List<ArtifactAttrItem> _attrList = new List<ArtifactAttrItem>();

        [global::ProtoBuf.ProtoMember(1, Name=@"attrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ArtifactAttrItem> attrList
        {
            get { return _attrList; }
        }

        private int _artifactId = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"artifactId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
