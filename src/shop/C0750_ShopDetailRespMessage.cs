/*
 * Holds eight optional scalar fields at tags 1 to 8 and a repeated ShopGoodsItem list at tag 9.
 * Scalars equal to their defaults, 0 for ints and the empty string for strings, are omitted on
 * write and restored from the field initializers on read. A missing field and a default one
 * therefore look the same. The list is owned by the object and only grows through Add or decoding.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace shop
{
    [ProtoContract(Name=@"C0750_ShopDetailRespMessage")]
    [global::System.Serializable]
    public partial class C0750_ShopDetailRespMessage : IExtensible
    {
        public C0750_ShopDetailRespMessage() {}

        private int _type = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// nextRefresh travels as a string, not a number, so no time arithmetic or parsing happens
        /// in this class; the text the sender sets is what the receiver gets.
        /// </summary>
        private string _nextRefresh = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextRefresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string nextRefresh
        {
            get { return _nextRefresh; }
            set { _nextRefresh = value; }
        }

        private string _shopName = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shopName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string shopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }

        /// <summary>
        /// showAttrType is a plain varint like type, and 0 is not written.
        /// </summary>
        private int _showAttrType = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"showAttrType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int showAttrType
        {
            get { return _showAttrType; }
            set { _showAttrType = value; }
        }

        /// <summary>
        /// The three forceRefresh ints are separate fields with no check among them. For example,
        /// forceRefreshCostAttr 0, forceRefreshCost 50 and forceRefreshTimes 0 encode only tag 6,
        /// since tags 5 and 7 equal their defaults.
        /// </summary>
        private int _forceRefreshCostAttr = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"forceRefreshCostAttr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int forceRefreshCostAttr
        {
            get { return _forceRefreshCostAttr; }
            set { _forceRefreshCostAttr = value; }
        }

        private int _forceRefreshCost = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"forceRefreshCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int forceRefreshCost
        {
            get { return _forceRefreshCost; }
            set { _forceRefreshCost = value; }
        }

        private int _forceRefreshTimes = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"forceRefreshTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int forceRefreshTimes
        {
            get { return _forceRefreshTimes; }
            set { _forceRefreshTimes = value; }
        }

        /// <summary>
        /// canRefresh is an int rather than a bool, so any nonzero value is kept as sent; only 0 is
        /// dropped from the output.
        /// </summary>
        private int _canRefresh = default(int);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"canRefresh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int canRefresh
        {
            get { return _canRefresh; }
            set { _canRefresh = value; }
        }

        /// <summary>
        /// Readonly and without a setter, so the list reference never changes and is never null.
        /// Decoding appends each tag 9 entry in wire order.
        /// </summary>
        private readonly List<ShopGoodsItem> _goodsList = new List<ShopGoodsItem>();

        /// <summary>
        /// A repeated message field: each ShopGoodsItem is written as a separate length-prefixed
        /// entry under tag 9, and an empty list adds no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"goodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ShopGoodsItem> goodsList
        {
            get { return _goodsList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
