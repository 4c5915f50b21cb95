/*
 * Declares the limit-draw info response and the LimitDrawRankAwardItem entries it carries. The
 * response mixes repeated ints, repeated sub-messages of three kinds, scalar ints, an optional
 * ActiveShowItem and an optional common.DrawCardInfoItem, tagged 1 to 9. Repeated fields are
 * getter-only lists that protobuf-net fills in place. Each optional scalar or nested field is left
 * off the wire when it equals its DefaultValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace operate_active
{
    [Serializable, ProtoContract(Name = @"C1317_LimitDrawInfoRespMessage")]
    public class C1317_LimitDrawInfoRespMessage : IExtensible
    {
        public C1317_LimitDrawInfoRespMessage() { }

        /// <summary>
        /// Repeated int at tag 1, written unpacked because IsPacked is not set. Each element
        /// carries its own tag, so a list of 3 values costs 3 tag bytes plus their varints.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _awardedPointsList = new System.Collections.Generic.List<int>();
        [ProtoMember(1, Name = @"awardedPointsList", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> awardedPointsList
        {
            get { return _awardedPointsList; }
        }

        private int _curPoint = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"curPoint", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curPoint
        {
            get { return _curPoint; }
            set { _curPoint = value; }
        }
        /// <summary>
        /// An absent rank reads back as 0, the same as a sent 0, because 0 is the DefaultValue and
        /// is never written.
        /// </summary>
        private int _rank = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private readonly System.Collections.Generic.List<LimitDrawPointRank> _pointsRankList = new System.Collections.Generic.List<LimitDrawPointRank>();
        [ProtoMember(4, Name = @"pointsRankList", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<LimitDrawPointRank> pointsRankList
        {
            get { return _pointsRankList; }
        }

        /// <summary>
        /// Holds OperateAwardItem entries as a list, whereas the first-pay response holds a single
        /// one at its own condAwards tag.
        /// </summary>
        private readonly System.Collections.Generic.List<OperateAwardItem> _condAwards = new System.Collections.Generic.List<OperateAwardItem>();
        [ProtoMember(5, Name = @"condAwards", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<OperateAwardItem> condAwards
        {
            get { return _condAwards; }
        }

        private readonly System.Collections.Generic.List<LimitDrawRankAwardItem> _rankAwardList = new System.Collections.Generic.List<LimitDrawRankAwardItem>();
        [ProtoMember(6, Name = @"rankAwardList", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<LimitDrawRankAwardItem> rankAwardList
        {
            get { return _rankAwardList; }
        }

        /// <summary>
        /// Stored and sent as a plain int; nothing here relates it to curPoint or to the scoreMin
        /// values in rankAwardList, so any comparison is left to the reader.
        /// </summary>
        private int _rankAwardMinPoint = default(int);
        [ProtoMember(7, IsRequired = false, Name = @"rankAwardMinPoint", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rankAwardMinPoint
        {
            get { return _rankAwardMinPoint; }
            set { _rankAwardMinPoint = value; }
        }
        private ActiveShowItem _showItem = null;
        [ProtoMember(8, IsRequired = false, Name = @"showItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ActiveShowItem showItem
        {
            get { return _showItem; }
            set { _showItem = value; }
        }

        /// <summary>
        /// Qualified with the common namespace; like showItem, it stays null when omitted, so both
        /// need a null check before use.
        /// </summary>
        private common.DrawCardInfoItem _cardInfoItem = null;
        [ProtoMember(9, IsRequired = false, Name = @"cardInfoItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public common.DrawCardInfoItem cardInfoItem
        {
            get { return _cardInfoItem; }
            set { _cardInfoItem = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One rank band's reward: rankMax and rankMin at tags 1 and 2, goods and attribute lists at 3
    /// and 4, and scoreMin at 5.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LimitDrawRankAwardItem")]
    public class LimitDrawRankAwardItem : IExtensible
    {
        public LimitDrawRankAwardItem() { }

        /// <summary>
        /// The setters enforce no ordering between rankMax and rankMin; both default to 0 and are
        /// omitted when 0.
        /// </summary>
        private int _rankMax;
        [ProtoMember(1, IsRequired = false, Name = @"rankMax", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rankMax
        {
            get
            {
                return this._rankMax;
            }
            set
            {
                this._rankMax = value;
            }
        }

        private int _rankMin;
        [ProtoMember(2, IsRequired = false, Name = @"rankMin", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rankMin
        {
            get
            {
                return this._rankMin;
            }
            set
            {
                this._rankMin = value;
            }
        }

        /// <summary>
        /// Both lists are created with the object, so goodsList and attrList are never null even
        /// when the sender sent no entries.
        /// </summary>
        private readonly System.Collections.Generic.List<common.GoodsItem> _goodsList = new System.Collections.Generic.List<common.GoodsItem>();
        [ProtoMember(3, Name = @"goodsList", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<common.GoodsItem> goodsList
        {
            get { return _goodsList; }
        }

        private readonly System.Collections.Generic.List<common.AttriTypeValueItem> _attrList = new System.Collections.Generic.List<common.AttriTypeValueItem>();
        [ProtoMember(4, Name = @"attrList", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<common.AttriTypeValueItem> attrList
        {
            get { return _attrList; }
        }

        /// <summary>
        /// Tag 5 follows the two list tags. protobuf-net orders fields by tag number, not by
        /// declaration order, so moving this member is harmless but renumbering it is not.
        /// </summary>
        private int _scoreMin = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"scoreMin", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int scoreMin
        {
            get { return _scoreMin; }
            set { _scoreMin = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
