/*
 * Describes one reward tier: minValue and maxValue bounds, lists of common.AttriTypeValueItem and
 * common.GoodsItem entries, a limitValue and a limitDesc text, under fields 1 to 6. Nothing here
 * checks that minValue is at most maxValue or decides which tier a value falls in; the bounds are
 * stored as sent. Both lists are readonly and filled by appending nested messages during decoding.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="OperateRankRewardItem")]
    public class OperateRankRewardItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// With a default of 0, a lower bound of 0 is not written; a tier with minValue 0 and
        /// maxValue 10 sends only field 2 for its bounds.
        /// </summary>
        private int _minValue;
        private int _maxValue;
        /// <summary>
        /// Each attribute entry is a nested length-prefixed record under key byte 0x1A; an empty
        /// list sends nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<common.AttriTypeValueItem> _attrList = new global::System.Collections.Generic.List<common.AttriTypeValueItem>();
        /// <summary>
        /// Goods entries use field 4, key byte 0x22; three goods produce three separate records,
        /// each with its own key and length.
        /// </summary>
        private readonly global::System.Collections.Generic.List<common.GoodsItem> _goodsList = new global::System.Collections.Generic.List<common.GoodsItem>();
        private int _limitValue;
        private string _limitDesc = string.Empty;

        public OperateRankRewardItem() {}

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="minValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int minValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="maxValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        [global::ProtoBuf.ProtoMember(3, Name="attrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<common.AttriTypeValueItem> attrList
        {
            get { return _attrList; }
        }

        [global::ProtoBuf.ProtoMember(4, Name="goodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<common.GoodsItem> goodsList
        {
            get { return _goodsList; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="limitValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int limitValue
        {
            get { return _limitValue; }
            set { _limitValue = value; }
        }

        /// <summary>
        /// limitDesc is independent of limitValue; a nonzero limit with an empty text sends only
        /// field 5.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="limitDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string limitDesc
        {
            get { return _limitDesc; }
            set { _limitDesc = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
