/*
 * Declares two protobuf-net contracts: a discount entry and an outer message that holds a list of
 * them. The entry has an index, a text condition, reward attribute and goods lists, and five ints.
 * The outer message has four long time values, an int triggerType, the entry list and an optional
 * showItem. Serializing the outer object writes tags 1 to 7 and nests each OperateDiscountItem
 * through its own tags 1 to 8. Nothing here computes or checks values; both classes are
 * field-backed holders with an extension slot for undeclared tags.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OperateDiscountItem")]
    public partial class OperateDiscountItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// index is a field of its own, separate from the entry's position in
        /// operateDiscountItemList. Nothing stops duplicates or gaps, such as entries with index 2,
        /// 2 and 5.
        /// </summary>
        private int _index = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private string _condDesc = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"condDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string condDesc
        {
            get { return _condDesc; }
            set { _condDesc = value; }
        }
        /// <summary>
        /// Reward attributes at tag 3 and reward goods at tag 4 are two lists of different types.
        /// Either or both may be empty, in which case nothing is written for them.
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
        /// currValue and condValue are independent ints and nothing compares them here. currValue
        /// may exceed condValue, such as 150 against 100, and both still round-trip.
        /// </summary>
        private int _currValue = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"currValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currValue
        {
            get { return _currValue; }
            set { _currValue = value; }
        }
        private int _condValue = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"condValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int condValue
        {
            get { return _condValue; }
            set { _condValue = value; }
        }
        /// <summary>
        /// consumeGoldMoney at tag 7 is another unchecked int, and it is not written when 0.
        /// </summary>
        private int _consumeGoldMoney = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"consumeGoldMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int consumeGoldMoney
        {
            get { return _consumeGoldMoney; }
            set { _consumeGoldMoney = value; }
        }
        /// <summary>
        /// rewardStatus is an int, not an enum, so any number the sender sets reaches the reader
        /// unchanged.
        /// </summary>
        private int _rewardStatus = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rewardStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardStatus
        {
            get { return _rewardStatus; }
            set { _rewardStatus = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1338_OperateDiscountRespMessage")]
    public partial class C1338_OperateDiscountRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The four time fields are long varints, not fixed64. A value around 1.7e12 takes six
        /// varint bytes plus one key byte, while 0 is left off the wire.
        /// </summary>
        private long _statStartTime = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"statStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long statStartTime
        {
            get { return _statStartTime; }
            set { _statStartTime = value; }
        }
        /// <summary>
        /// statStartTime and statEndTime are separate fields, and nothing here requires start to
        /// come before end. Start 200 with end 100 encodes just the same.
        /// </summary>
        private long _statEndTime = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"statEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long statEndTime
        {
            get { return _statEndTime; }
            set { _statEndTime = value; }
        }
        /// <summary>
        /// The reward window at tags 3 and 4 is stored apart from the stat window at tags 1 and 2,
        /// with no ordering enforced between the two.
        /// </summary>
        private long _rewardStartTime = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long rewardStartTime
        {
            get { return _rewardStartTime; }
            set { _rewardStartTime = value; }
        }
        private long _rewardEndTime = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rewardEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long rewardEndTime
        {
            get { return _rewardEndTime; }
            set { _rewardEndTime = value; }
        }
        /// <summary>
        /// triggerType sits between the long times and the entry list and, like them, is omitted
        /// when 0.
        /// </summary>
        private int _triggerType = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"triggerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int triggerType
        {
            get { return _triggerType; }
            set { _triggerType = value; }
        }
        /// <summary>
        /// Entries are read back in written order into this one readonly list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OperateDiscountItem> _operateDiscountItemList = new global::System.Collections.Generic.List<OperateDiscountItem>();
        [global::ProtoBuf.ProtoMember(6, Name=@"operateDiscountItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OperateDiscountItem> operateDiscountItemList
        {
            get { return _operateDiscountItemList; }
        }
    
        /// <summary>
        /// Optional nested object at tag 7. Null is written as absent and reads back as null.
        /// </summary>
        private ActiveShowItem _showItem = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"showItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    
}
