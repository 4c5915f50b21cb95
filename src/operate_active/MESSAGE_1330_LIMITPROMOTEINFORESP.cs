/*
 * Declares three protobuf-net contracts: an outer message and the two entry types nested in it.
 * The outer message holds a list of bought-commodity entries, a total count, a list of commodity
 * entries and an optional showItem. Serializing the outer object writes its tags 1 to 4 and
 * encodes each list element through that element's own contract. No method computes anything; each
 * member is a field-backed property whose tag number and data format fix the bytes the other side
 * must read the same way. Each class also keeps an extension slot for any tags it does not
 * declare, so those tags survive a read followed by a write.
 */
namespace operate_active
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1330_LimitPromoteInfoRespMessage")]
    public partial class C1330_LimitPromoteInfoRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created once and never replaced, because the field is readonly and the
        /// property has no setter. protobuf-net fills it through the getter, so it is never null
        /// and an empty list writes no bytes. Reading a second payload into the same instance
        /// appends to it: 2 entries plus 2 more leaves 4.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LimitPromoteBoughtCommodityItem> _boughtCommodityList = new global::System.Collections.Generic.List<LimitPromoteBoughtCommodityItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"boughtCommodityList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LimitPromoteBoughtCommodityItem> boughtCommodityList
        {
            get { return _boughtCommodityList; }
        }
    
        /// <summary>
        /// TwosComplement writes a plain varint, so 5 takes one byte but any negative value takes
        /// ten. DefaultValue matches the 0 initializer, so 0 is skipped on write and restored on
        /// read; a reader cannot tell an absent count from zero.
        /// </summary>
        private int _allBoughtNum = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"allBoughtNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int allBoughtNum
        {
            get { return _allBoughtNum; }
            set { _allBoughtNum = value; }
        }
        /// <summary>
        /// This list is separate from the tag 1 list of LimitPromoteBoughtCommodityItem. Nothing
        /// here keeps the two lists the same length or order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LimitPromoteCommodityItem> _commodityList = new global::System.Collections.Generic.List<LimitPromoteCommodityItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"commodityList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LimitPromoteCommodityItem> commodityList
        {
            get { return _commodityList; }
        }
    
        /// <summary>
        /// Null by default and left off the wire while null, so after a read without tag 4 callers
        /// get null and must check for it.
        /// </summary>
        private ActiveShowItem _showItem = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"showItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ActiveShowItem showItem
        {
            get { return _showItem; }
            set { _showItem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LimitPromoteCommodityItem")]
    public partial class LimitPromoteCommodityItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// commodityId is tag 1 here and in LimitPromoteBoughtCommodityItem, but tag 2 in
        /// C1331_LimitPromoteBuyReqMessage. Tag numbers are per contract, so keeping the id values
        /// consistent is left to the code that fills them.
        /// </summary>
        private int _commodityId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commodityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int commodityId
        {
            get { return _commodityId; }
            set { _commodityId = value; }
        }
        private common.GoodsItem _goodsItem = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public common.GoodsItem goodsItem
        {
            get { return _goodsItem; }
            set { _goodsItem = value; }
        }
        private int _costAttrType = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"costAttrType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int costAttrType
        {
            get { return _costAttrType; }
            set { _costAttrType = value; }
        }
        /// <summary>
        /// originalPrice and discountPrice are independent fields. Nothing requires discountPrice
        /// to be below originalPrice, and either one left at 0 is omitted and reads back as 0.
        /// </summary>
        private int _originalPrice = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"originalPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int originalPrice
        {
            get { return _originalPrice; }
            set { _originalPrice = value; }
        }
        private int _discountPrice = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"discountPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int discountPrice
        {
            get { return _discountPrice; }
            set { _discountPrice = value; }
        }
        /// <summary>
        /// serverLimitNum and roleLimitNum are unchecked ints. A negative limit still round-trips
        /// but costs ten bytes as a sign-extended varint.
        /// </summary>
        private int _serverLimitNum = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"serverLimitNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int serverLimitNum
        {
            get { return _serverLimitNum; }
            set { _serverLimitNum = value; }
        }
        private int _roleLimitNum = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"roleLimitNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleLimitNum
        {
            get { return _roleLimitNum; }
            set { _roleLimitNum = value; }
        }
        private readonly global::System.Collections.Generic.List<common.AttriTypeValueItem> _condAttrs = new global::System.Collections.Generic.List<common.AttriTypeValueItem>();
        [global::ProtoBuf.ProtoMember(8, Name=@"condAttrs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<common.AttriTypeValueItem> condAttrs
        {
            get { return _condAttrs; }
        }
    
        /// <summary>
        /// Tag 9 comes after the condAttrs list at tag 8. The tag, not the declaration order, fixes
        /// a field's identity on the wire, so renumbering breaks compatibility while reordering
        /// properties does not.
        /// </summary>
        private int _curServerBuyNum = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"curServerBuyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curServerBuyNum
        {
            get { return _curServerBuyNum; }
            set { _curServerBuyNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LimitPromoteBoughtCommodityItem")]
    public partial class LimitPromoteBoughtCommodityItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds only an id and a count. For example, commodityId 7 with commodityNum 3 encodes as
        /// four bytes: one key byte and one value byte per field.
        /// </summary>
        private int _commodityId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commodityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int commodityId
        {
            get { return _commodityId; }
            set { _commodityId = value; }
        }
        private int _commodityNum = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commodityNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int commodityNum
        {
            get { return _commodityNum; }
            set { _commodityNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
