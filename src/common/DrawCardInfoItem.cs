/*
 * Carries fourteen protobuf fields for one draw entry: integer ids, counts and attribute values,
 * two tip strings, a score, a repeated list of goods ids and a 64-bit endTime. All scalars are
 * optional and default to 0 or "". Only non-default values reach the stream, and the receiver sees
 * the default for anything not sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace common
{
    [Serializable, ProtoContract(Name=@"DrawCardInfoItem")]
    public class DrawCardInfoItem : IExtensible
    {
        public DrawCardInfoItem() {}
        
        /// <summary>
        /// Here id is an int under field 1, unlike the string id of BattleRecordItem; the two
        /// contracts share only the name.
        /// </summary>
        private int _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _curFreeNum;
        [ProtoMember(2, IsRequired = false, Name=@"curFreeNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curFreeNum
        {
            get { return _curFreeNum; }
            set { _curFreeNum = value; }
        }

        private int _cdTime;
        [ProtoMember(3, IsRequired = false, Name=@"cdTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cdTime
        {
            get { return _cdTime; }
            set { _cdTime = value; }
        }

        private int _dayFreeNum;
        [ProtoMember(4, IsRequired = false, Name=@"dayFreeNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dayFreeNum
        {
            get { return _dayFreeNum; }
            set { _dayFreeNum = value; }
        }

        private int _attrType;
        [ProtoMember(5, IsRequired = false, Name=@"attrType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int attrType
        {
            get { return _attrType; }
            set { _attrType = value; }
        }

        /// <summary>
        /// oneAttrValue and tenAttrValue are independent fields 6 and 7; nothing in this class
        /// derives one from the other.
        /// </summary>
        private int _oneAttrValue;
        [ProtoMember(6, IsRequired = false, Name=@"oneAttrValue", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int oneAttrValue
        {
            get { return _oneAttrValue; }
            set { _oneAttrValue = value; }
        }

        private int _tenAttrValue;
        [ProtoMember(7, IsRequired = false, Name=@"tenAttrValue", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int tenAttrValue
        {
            get { return _tenAttrValue; }
            set { _tenAttrValue = value; }
        }

        private int _timesToDrawHero;
        [ProtoMember(8, IsRequired = false, Name=@"timesToDrawHero", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int timesToDrawHero
        {
            get { return _timesToDrawHero; }
            set { _timesToDrawHero = value; }
        }

        private int _goodsId;
        [ProtoMember(9, IsRequired = false, Name=@"goodsId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        /// <summary>
        /// Tip strings start as "" and are written only when non-empty.
        /// </summary>
        private string _oneTips = string.Empty;
        [ProtoMember(10, IsRequired = false, Name=@"oneTips", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string oneTips
        {
            get { return _oneTips; }
            set { _oneTips = value; }
        }

        private string _tenTips = string.Empty;
        [ProtoMember(11, IsRequired = false, Name=@"tenTips", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string tenTips
        {
            get { return _tenTips; }
            set { _tenTips = value; }
        }

        private int _score;
        [ProtoMember(12, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }

        /// <summary>
        /// A repeated int field with no packed encoding requested, so protobuf-net writes each id
        /// as its own field 13 entry; three ids produce three tagged varints. Reading appends to
        /// this list.
        /// </summary>
        private readonly List<int> _showGoodsIds = new List<int>();
        [ProtoMember(13, Name=@"showGoodsIds", DataFormat = DataFormat.TwosComplement)]
        public List<int> showGoodsIds
        {
            get { return _showGoodsIds; }
        }

        /// <summary>
        /// A 64-bit field 14. A value of 0 is not written, so an entry sent without endTime and one
        /// whose endTime is 0 read back identically.
        /// </summary>
        private long _endTime;
        [ProtoMember(14, IsRequired = false, Name=@"endTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        /// Holds unknown fields; Extensible.GetExtensionObject allocates it only on a call with
        /// createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
