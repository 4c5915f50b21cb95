/*
 * Describes one condition entry as four optional integers under tags 1 to 4, and appears as the
 * repeated condList of C1022_ArtifactCondRespMessage. Fields equal to 0 are omitted when writing
 * and read back as 0, so an absent field and an explicit zero look the same to the receiver. Field
 * order in the class does not matter on the wire; only the tag numbers do.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace artifact
{
    [ProtoContract(Name=@"ArtifactCondItem")]
    [global::System.Serializable]
    public partial class ArtifactCondItem : IExtensible
    {
        public ArtifactCondItem() {}

        private int _status = default(int);

        /// <summary>
        /// Nothing here limits the status to a set of values; any int round-trips, negatives taking
        /// ten bytes as sign-extended varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        private int _curValue = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curValue
        {
            get { return _curValue; }
            set { _curValue = value; }
        }

        private int _maxValue = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        private int _condId = default(int);

        /// <summary>
        /// condId is tag 4 even though it is declared last; renumbering it would break reading of
        /// data written with the current tags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"condId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int condId
        {
            get { return _condId; }
            set { _condId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
