/*
 * A protobuf-net contract sending three integers named x, y and z as optional varints under tags 1
 * to 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace findbox
{
    [ProtoContract(Name=@"C1281_FindBoxOpenReqMessage")]
    [global::System.Serializable]
    public partial class C1281_FindBoxOpenReqMessage : IExtensible
    {
        public C1281_FindBoxOpenReqMessage() {}

        /// <summary>
        /// A value of zero equals the default and is omitted. For example, (0, 0, 0) encodes to no
        /// bytes, while (2, 0, 5) writes only tags 1 and 3.
        /// </summary>
        private int _x = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }

        /// <summary>
        /// Negative values become ten-byte varints because TwosComplement does not zigzag them, so
        /// -1 takes ten bytes plus its tag.
        /// </summary>
        private int _y = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }

        private int _z = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int z
        {
            get { return _z; }
            set { _z = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
