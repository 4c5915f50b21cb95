/*
 * Holds one shop entry as seven integer fields that protobuf-net reads and writes by tag numbers 1
 * to 7. The tag numbers, not the property names or their order in the class, fix the wire layout.
 * Each property is optional with a default of zero, so the serializer can leave out a field that
 * is zero, and a reader then sees zero whether or not the sender set it. Tags that have no
 * property here are kept in the extension object during a read, so they can be written out again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace shop
{
    [ProtoContract(Name=@"ShopGoodsItem")]
    [global::System.Serializable]
    public partial class ShopGoodsItem : IExtensible
    {
        /// <summary>
        /// The serializer calls this parameterless constructor to create an instance before it
        /// fills the properties from the stream.
        /// </summary>
        public ShopGoodsItem() {}

        private int _status = default(int);

        /// <summary>
        /// Tag 1 is a varint field with key byte 0x08 (1 shifted left by 3, wire type 0).
        /// TwosComplement writes a negative int as ten bytes, so only small non-negative values
        /// stay short.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        private int _goodsId = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        private int _goodsNum = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int goodsNum
        {
            get { return _goodsNum; }
            set { _goodsNum = value; }
        }

        private int _attrId = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attrId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attrId
        {
            get { return _attrId; }
            set { _attrId = value; }
        }

        private int _price = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int price
        {
            get { return _price; }
            set { _price = value; }
        }

        private int _condType = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"condType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int condType
        {
            get { return _condType; }
            set { _condType = value; }
        }

        private int _condValue = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"condValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int condValue
        {
            get { return _condValue; }
            set { _condValue = value; }
        }

        IExtension extensionObject;
        /// <summary>
        /// extensionObject stays null until a call passes createIfMissing as true. After that, the
        /// same object keeps the unknown fields for this instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
