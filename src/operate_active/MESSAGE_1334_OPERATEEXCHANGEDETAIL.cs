/*
 * Declares two protobuf-net contracts: an exchange entry, and an outer message that nests a list
 * of those entries beside a goods list, an optional showItem and an int type. Writing the outer
 * object emits tags 1 to 4 and serializes each OperateExchangeItem in operateExchangeList through
 * its own tags 1 to 8. Goods and attribute entries use types from the common namespace and are
 * written by their own contracts. Every list is readonly and filled in place, and both classes
 * keep an extension slot for tags they do not declare.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OperateExchangeItem")]
    public partial class OperateExchangeItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// condDesc is free text sent beside the structured condition lists at tags 2 and 6.
        /// Nothing here ties the text to those lists.
        /// </summary>
        private string _condDesc = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string condDesc
        {
            get { return _condDesc; }
            set { _condDesc = value; }
        }
        /// <summary>
        /// Condition goods at tag 2 and condition attributes at tag 6 are separate lists of
        /// different types. Either may be empty, and an empty one writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<common.GoodsItem> _condGoodsList = new global::System.Collections.Generic.List<common.GoodsItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"condGoodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<common.GoodsItem> condGoodsList
        {
            get { return _condGoodsList; }
        }
    
        /// <summary>
        /// Rewards are split the same way, with attribute entries at tag 3 and goods at tag 4. Each
        /// list is read back in the order it was written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<common.AttriTypeValueItem> _rewardAttriList = new global::System.Collections.Generic.List<common.AttriTypeValueItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"rewardAttriList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<common.AttriTypeValueItem> rewardAttriList
        {
            get { return _rewardAttriList; }
        }
    
        private readonly global::System.Collections.Generic.List<common.GoodsItem> _rewardGoodsList = new global::System.Collections.Generic.List<common.GoodsItem>();
        [global::ProtoBuf.ProtoMember(4, Name=@"rewardGoodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<common.GoodsItem> rewardGoodsList
        {
            get { return _rewardGoodsList; }
        }
    
        /// <summary>
        /// lay is a plain int at tag 5 here but tag 2 in the C1335 request and response. Tags are
        /// per contract, so changing one file's tag does not move the others.
        /// </summary>
        private int _lay = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lay
        {
            get { return _lay; }
            set { _lay = value; }
        }
        private readonly global::System.Collections.Generic.List<common.AttriTypeValueItem> _condAttrs = new global::System.Collections.Generic.List<common.AttriTypeValueItem>();
        [global::ProtoBuf.ProtoMember(6, Name=@"condAttrs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<common.AttriTypeValueItem> condAttrs
        {
            get { return _condAttrs; }
        }
    
        /// <summary>
        /// curExchangeTime and exchangeTimeMax are sent as independent ints. Nothing keeps the
        /// current count at or below the maximum; values 3 and 2 serialize without complaint.
        /// </summary>
        private int _curExchangeTime = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"curExchangeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curExchangeTime
        {
            get { return _curExchangeTime; }
            set { _curExchangeTime = value; }
        }
        private int _exchangeTimeMax = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"exchangeTimeMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exchangeTimeMax
        {
            get { return _exchangeTimeMax; }
            set { _exchangeTimeMax = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1334_OperateExchangeDetailRespMessage")]
    public partial class C1334_OperateExchangeDetailRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// showGoodsList at tag 1 is a flat goods list, apart from the goods held inside each
        /// operateExchangeList entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<common.GoodsItem> _showGoodsList = new global::System.Collections.Generic.List<common.GoodsItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"showGoodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<common.GoodsItem> showGoodsList
        {
            get { return _showGoodsList; }
        }
    
        /// <summary>
        /// Each entry is a nested, length-prefixed message, so one entry's size does not affect how
        /// the others are read. An entry with every field at its default still takes two bytes: its
        /// key and a zero length.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OperateExchangeItem> _operateExchangeList = new global::System.Collections.Generic.List<OperateExchangeItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"operateExchangeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OperateExchangeItem> operateExchangeList
        {
            get { return _operateExchangeList; }
        }
    
        private ActiveShowItem _showItem = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"showItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ActiveShowItem showItem
        {
            get { return _showItem; }
            set { _showItem = value; }
        }
        /// <summary>
        /// type at tag 4 is an int with no enum behind it in this contract. Any value the sender
        /// sets passes through unchanged.
        /// </summary>
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
