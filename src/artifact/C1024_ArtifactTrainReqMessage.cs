/*
 * Holds a request with three optional integers under tags 1 to 3, each skipped on the wire when it
 * is 0. Because 0 is both the default and the omitted value, a receiver sees an unset mode or type
 * as 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace artifact
{
    [ProtoContract(Name=@"C1024_ArtifactTrainReqMessage")]
    [global::System.Serializable]
    public partial class C1024_ArtifactTrainReqMessage : IExtensible
    {
        public C1024_ArtifactTrainReqMessage() {}

        private int _artifactId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"artifactId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int artifactId
        {
            get { return _artifactId; }
            set { _artifactId = value; }
        }

        private int _mode = default(int);

        /// <summary>
        /// The class attaches no meaning or range to mode or type; any int round-trips, negatives
        /// costing ten bytes each.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        private int _type = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
