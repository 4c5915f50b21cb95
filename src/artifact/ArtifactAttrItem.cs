/*
 * Describes one attribute entry as three optional integers under tags 1 to 3, and is nested as the
 * repeated list inside ArtifactItem. Each integer equal to 0 is skipped on the wire, so an item
 * with all three at 0 serializes to an empty sub-message, which still counts as a list element.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace artifact
{
    [ProtoContract(Name=@"ArtifactAttrItem")]
    [global::System.Serializable]
    public partial class ArtifactAttrItem : IExtensible
    {
        public ArtifactAttrItem() {}

        private int _attrType = default(int);

        /// <summary>
        /// The class keeps no relation between the current and maximum values; a current value
        /// above the maximum serializes unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attrType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attrType
        {
            get { return _attrType; }
            set { _attrType = value; }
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

        /// <summary>
        /// Unknown fields read into an item stay attached to that item and are written back when
        /// the enclosing list is serialized.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
