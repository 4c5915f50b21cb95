/*
 * Declares two protobuf-net contracts: a card entry with eight scalar fields, and an outer message
 * holding an optional showItem at tag 1 and a list of those entries at tag 2. Serializing the
 * outer object writes showItem if it is non-null, then each LimitCardItem as a nested message in
 * list order. Both classes only store values and keep an extension slot for undeclared tags.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LimitCardItem")]
    public partial class LimitCardItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// type, open and state are bare ints with no enum or range check here. Any value passes
        /// through, and 0 cannot be told apart from unset.
        /// </summary>
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// name starts at its DefaultValue, so that value is skipped on write and restored by the
        /// initializer on read.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// effectDay is an int count with no lower bound enforced. A negative value still encodes,
        /// taking ten bytes as a sign-extended varint.
        /// </summary>
        private int _effectDay = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"effectDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int effectDay
        {
            get { return _effectDay; }
            set { _effectDay = value; }
        }
        /// <summary>
        /// rechargeGold at tag 4 and curRechargeGold at tag 8 are separate fields. Nothing caps
        /// curRechargeGold at rechargeGold, so a receiver comparing them must handle a current
        /// value above the target, such as 120 against 100.
        /// </summary>
        private int _rechargeGold = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rechargeGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rechargeGold
        {
            get { return _rechargeGold; }
            set { _rechargeGold = value; }
        }
        private int _dayAwardGold = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dayAwardGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dayAwardGold
        {
            get { return _dayAwardGold; }
            set { _dayAwardGold = value; }
        }
        private int _open = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int open
        {
            get { return _open; }
            set { _open = value; }
        }
        private int _state = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// Tag 8 follows state at tag 7. A new field needs an unused tag number, because reusing 1
        /// to 8 would make old and new readers decode the same bytes differently.
        /// </summary>
        private int _curRechargeGold = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"curRechargeGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curRechargeGold
        {
            get { return _curRechargeGold; }
            set { _curRechargeGold = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1337_LimitCardInfoRespMessage")]
    public partial class C1337_LimitCardInfoRespMessage : global::ProtoBuf.IExtensible
    {
        private ActiveShowItem _showItem = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"showItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ActiveShowItem showItem
        {
            get { return _showItem; }
            set { _showItem = value; }
        }
        /// <summary>
        /// The list is readonly and getter-only, so protobuf-net appends decoded entries into this
        /// same list. It starts empty, and a message with no cards writes nothing for tag 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LimitCardItem> _cardItems = new global::System.Collections.Generic.List<LimitCardItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"cardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LimitCardItem> cardItems
        {
            get { return _cardItems; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
