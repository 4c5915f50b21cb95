/*
 * Defines a protobuf-net message carrying two optional varint integers, goodsId under tag 1 and
 * goodsNum under tag 2, each dropped from the payload while it is 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace warehouse
{
    [ProtoContract(Name=@"C0154_GoodsUseReqMessage")]
    [global::System.Serializable]
    public partial class C0154_GoodsUseReqMessage : IExtensible
    {
        public C0154_GoodsUseReqMessage() {}

        private int _goodsId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        /// <summary>
        /// No range is enforced here, so 0 or a negative count goes out as given; a negative costs
        /// ten bytes as a varint, and 0 is not sent at all.
        /// </summary>
        private int _goodsNum = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int goodsNum
        {
            get { return _goodsNum; }
            set { _goodsNum = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
