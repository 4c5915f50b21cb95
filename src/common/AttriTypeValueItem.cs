/*
 * Protobuf contract pairing an attribute type code with its value, both written as varints under
 * tags 1 and 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace common
{
    [ProtoContract(Name=@"AttriTypeValueItem")]
    [global::System.Serializable]
    public partial class AttriTypeValueItem : IExtensible
    {
        public AttriTypeValueItem() {}

        private int _attriType = default(int);

        /// <summary>
        /// TwosComplement means plain varint encoding: a negative value such as -1 costs ten bytes
        /// on the wire, while small positive values take one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attriType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attriType
        {
            get { return _attriType; }
            set { _attriType = value; }
        }

        private int _attriValue = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attriValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attriValue
        {
            get { return _attriValue; }
            set { _attriValue = value; }
        }

        /// <summary>
        /// Holds fields read from the wire that have no matching member, so they are written back
        /// out unchanged.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
