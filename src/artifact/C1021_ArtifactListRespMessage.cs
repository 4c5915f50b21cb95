/*
 * Carries a repeated list of ArtifactItem under tag 1; each element is written as its own
 * length-delimited sub-message, in list order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace artifact
{
    [ProtoContract(Name=@"C1021_ArtifactListRespMessage")]
    [global::System.Serializable]
    public partial class C1021_ArtifactListRespMessage : IExtensible
    {
        public C1021_ArtifactListRespMessage() {}

        /// <summary>
        /// Never null because it is created with the instance; an empty list writes nothing, and a
        /// reader sees an empty list.
        /// </summary>
        private readonly List<ArtifactItem> _artifactList = new List<ArtifactItem>();

        [global::ProtoBuf.ProtoMember(1, Name=@"artifactList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ArtifactItem> artifactList
        {
            get { return _artifactList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
