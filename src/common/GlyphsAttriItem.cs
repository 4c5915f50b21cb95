/*
 * Protobuf contract for one attribute entry, as held in GoodsInstanceItem.glyphsAttriList: a kind
 * code, an attribute type, its current value and a maximum, each an int under tags 1 to 4.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace common
{
    [ProtoContract(Name=@"GlyphsAttriItem")]
    [global::System.Serializable]
    public partial class GlyphsAttriItem : IExtensible
    {
        public GlyphsAttriItem() {}

        private int _type = default(int);

        /// <summary>
        /// All four ints use varint encoding and are omitted when zero, so a message with only type
        /// set to a value below 128 costs two bytes: one key byte and one value byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _attriType = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attriType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attriType
        {
            get { return _attriType; }
            set { _attriType = value; }
        }

        private int _attriValue = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attriValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attriValue
        {
            get { return _attriValue; }
            set { _attriValue = value; }
        }

        /// <summary>
        /// Nothing here ties attriValue to attriMax; the class itself does not clamp the value to
        /// the maximum.
        /// </summary>
        private int _attriMax = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attriMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attriMax
        {
            get { return _attriMax; }
            set { _attriMax = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
