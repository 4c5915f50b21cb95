/*
 * Protobuf contract pairing a goods id with a count, both varint ints under tags 1 and 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace common
{
    [ProtoContract(Name=@"GoodsItem")]
    [global::System.Serializable]
    public partial class GoodsItem : IExtensible
    {
        public GoodsItem() {}

        private int _goodsId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        /// <summary>
        /// A num of zero is not written; when read back the field keeps its zero default, so zero
        /// and absent are the same. Negative counts are allowed by the type and take ten bytes
        /// each.
        /// </summary>
        private int _num = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
