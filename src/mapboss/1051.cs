/*
 * Declares the protobuf-net contracts for the map boss messages: a panel list, a challenge start
 * and end, a detail query, a cooldown message and a raid, each a request or response type plus the
 * item types nested inside them. Each property's ProtoMember tag fixes its identity on the wire,
 * not its name or declaration order, so tags must stay stable on both ends. Ints and strings equal
 * to their declared default are skipped when written and keep their field initializer when read.
 * List members are filled in place through get-only properties, and every type keeps an extension
 * object so undeclared fields survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using common;

namespace mapboss
{
    /// <summary>
    /// One entry of C1051_MapBossPanelRespMessage.panelItems, holding three strings and four ints;
    /// the class only stores them and checks no ranges.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MapBossPanelItem")]
    public class MapBossPanelItem : IExtensible
    {
        private int _id;
        /// <summary>
        /// Starts as string.Empty so a message without tag 2 reads back as an empty string rather
        /// than null; because DefaultValue is also "", an empty name is not written at all.
        /// </summary>
        private string _name = string.Empty;
        private int _surplusDareNum;
        private string _desc = string.Empty;
        private int _roleLvLimit;
        private string _bossDesc = string.Empty;
        private int _dareCd;
        /// <summary>
        /// Holds fields read from the stream whose tags this class does not declare; it stays null
        /// until protobuf-net asks for it with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement writes the int as a plain varint: 300 takes two bytes, while a negative
        /// value such as -1 is sign-extended and takes ten. With DefaultValue 0 an id of 0 is
        /// skipped on write, so a reader cannot tell 0 from absent.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Same rule as id: surplusDareNum 0 writes nothing and reads back as 0 from the field
        /// initializer, not from the stream.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"surplusDareNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int surplusDareNum
        {
            get { return _surplusDareNum; }
            set { _surplusDareNum = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"roleLvLimit", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roleLvLimit
        {
            get { return _roleLvLimit; }
            set { _roleLvLimit = value; }
        }
        [ProtoMember(6, IsRequired = false, Name = @"bossDesc", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string bossDesc
        {
            get { return _bossDesc; }
            set { _bossDesc = value; }
        }
        /// <summary>
        /// Last tag in this type; a new member needs an unused tag such as 8, because reusing 1 to
        /// 7 would make old readers misread it.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"dareCd", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dareCd
        {
            get { return _dareCd; }
            set { _dareCd = value; }
        }
        /// <summary>
        /// Explicit IExtensible member that protobuf-net calls; Extensible.GetExtensionObject
        /// creates the store through the ref to extensionObject when createIfMissing is true and
        /// otherwise may return null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Request with no fields of its own, so it serializes to zero bytes unless its extension
    /// object holds unknown fields.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1051_MapBossPanelReqMessage")]
    public class C1051_MapBossPanelReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    [Serializable, ProtoContract(Name = @"C1051_MapBossPanelRespMessage")]
    public class C1051_MapBossPanelRespMessage : IExtensible
    {
        /// <summary>
        /// Readonly and created up front: protobuf-net reads repeated tag 1 by adding each element
        /// to the list this getter returns, so no setter is needed and the list is never null; an
        /// empty list writes nothing.
        /// </summary>
        private readonly List<MapBossPanelItem> _panelItems = new List<MapBossPanelItem>();
        /// <summary>
        /// No IsRequired or DefaultValue here because a repeated field has neither; each
        /// MapBossPanelItem goes out as its own length-delimited tag-1 entry, in list order.
        /// </summary>
        [ProtoMember(1, Name = @"panelItems", DataFormat = DataFormat.Default)]
        public List<MapBossPanelItem> panelItems
        {
            get { return _panelItems; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request naming a target by id and carrying an optional BattleDareItem; the nested object is
    /// written only when it is not null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1052_MapBossDareStartReqMessage")]
    public class C1052_MapBossDareStartReqMessage : IExtensible
    {
        private int _id;
        /// <summary>
        /// A request read without tag 2 leaves dareItem null, so code reading it must check before
        /// use.
        /// </summary>
        private BattleDareItem _dareItem = null;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"dareItem", DataFormat = DataFormat.Default)]
        public BattleDareItem dareItem
        {
            get { return _dareItem; }
            set { _dareItem = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Carried in C1052_MapBossDareStartRespMessage.awardRuleItem; pairs condType with two int
    /// thresholds, an optional AttriTypeValueItem and a goods list, and decides nothing about which
    /// condType means what.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MapBossAwardRuleItem")]
    public class MapBossAwardRuleItem : IExtensible
    {
        private int _condType;
        private int _attrCondValue;
        /// <summary>
        /// No explicit initializer, but as a reference field it still starts null, which matches
        /// the DefaultValue(null) on its property.
        /// </summary>
        private AttriTypeValueItem _attriItem;
        private readonly List<GoodsItem> _goodsList = new List<GoodsItem>();
        private int _goodsCondValue;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"condType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int condType
        {
            get { return _condType; }
            set { _condType = value; }
        }
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"attrCondValue", DataFormat = DataFormat.TwosComplement)]
        public int attrCondValue
        {
            get { return _attrCondValue; }
            set { _attrCondValue = value; }
        }
        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name = @"attriItem", DataFormat = DataFormat.Default)]
        public AttriTypeValueItem attriItem
        {
            get { return _attriItem; }
            set { _attriItem = value; }
        }
        /// <summary>
        /// Tag 4 sits between the two int thresholds; tags decide the wire layout, so moving
        /// properties is harmless but renumbering breaks existing readers.
        /// </summary>
        [ProtoMember(4, Name = @"goodsList", DataFormat = DataFormat.Default)]
        public List<GoodsItem> goodsList
        {
            get { return _goodsList; }
        }

        /// <summary>
        /// goodsCondValue 0 is not written, so a rule meant to carry 0 here reads back the same as
        /// one that never set it.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"goodsCondValue", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int goodsCondValue
        {
            get { return _goodsCondValue; }
            set { _goodsCondValue = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Reply to C1052 with an int result, info text, three optional nested objects and a sign
    /// string; awardItem, mercenaryInfo and awardRuleItem each stay null after reading when their
    /// tag is absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1052_MapBossDareStartRespMessage")]
    public class C1052_MapBossDareStartRespMessage : IExtensible
    {
        private int _result;
        private string _info = string.Empty;
        private BattleAwardItem _awardItem = null;
        private HeroInfoItem _mercenaryInfo = null;
        private MapBossAwardRuleItem _awardRuleItem = null;
        /// <summary>
        /// Stored as given and never checked by this class; an empty sign is not written.
        /// </summary>
        private string _sign = string.Empty;
        private IExtension extensionObject;

        /// <summary>
        /// result is an int varint like the others; 0 is omitted, so a reply with result 0 carries
        /// no tag 1 at all.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name = @"awardItem", DataFormat = DataFormat.Default)]
        public BattleAwardItem awardItem
        {
            get { return _awardItem; }
            set { _awardItem = value; }
        }
        [DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name = @"mercenaryInfo", DataFormat = DataFormat.Default)]
        public HeroInfoItem mercenaryInfo
        {
            get { return _mercenaryInfo; }
            set { _mercenaryInfo = value; }
        }
        [DefaultValue(null)]
        [ProtoMember(5, IsRequired = false, Name = @"awardRuleItem", DataFormat = DataFormat.Default)]
        public MapBossAwardRuleItem awardRuleItem
        {
            get { return _awardRuleItem; }
            set { _awardRuleItem = value; }
        }
        [ProtoMember(6, IsRequired = false, Name = @"sign", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string sign
        {
            get { return _sign; }
            set { _sign = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request reporting the end of a challenge: battle id, result, the ids in dieHeroIds, record,
    /// sumBattleScore, a sign, star and an optional BattleRoundsItem.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1053_MapBossDareEndReqMessage")]
    public class C1053_MapBossDareEndReqMessage : IExtensible
    {
        private int _battleId;
        private int _result;
        /// <summary>
        /// Filled in place during reads and kept in stream order; duplicates are kept because a
        /// List&lt;int&gt; does no de-duplication.
        /// </summary>
        private readonly List<int> _dieHeroIds = new List<int>();
        /// <summary>
        /// default(int) is the same 0 the runtime would give, and it matches the DefaultValue, so
        /// record 0 is omitted on write.
        /// </summary>
        private int _record = default(int);
        private int _sumBattleScore = default(int);
        private string _sign = string.Empty;
        private int _star = default(int);
        private BattleRoundsItem _roundsItem = null;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = @"battleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int battleId
        {
            get { return _battleId; }
            set { _battleId = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Not marked IsPacked, so each id is written as a separate tag-3 varint; ids 5, 7 and 9
        /// cost three one-byte keys plus three one-byte values, six bytes in all.
        /// </summary>
        [ProtoMember(3, Name = @"dieHeroIds", DataFormat = DataFormat.TwosComplement)]
        public List<int> dieHeroIds
        {
            get { return _dieHeroIds; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"record", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int record
        {
            get { return _record; }
            set { _record = value; }
        }
        /// <summary>
        /// Limited to the int range, and any negative total costs ten bytes under TwosComplement.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"sumBattleScore", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sumBattleScore
        {
            get { return _sumBattleScore; }
            set { _sumBattleScore = value; }
        }
        [ProtoMember(6, IsRequired = false, Name = @"sign", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string sign
        {
            get { return _sign; }
            set { _sign = value; }
        }
        [ProtoMember(7, IsRequired = false, Name = @"star", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }
        /// <summary>
        /// Nested object written only when not null; reading without tag 8 leaves roundsItem null.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(8, IsRequired = false, Name = @"roundsItem", DataFormat = DataFormat.Default)]
        public BattleRoundsItem roundsItem
        {
            get { return _roundsItem; }
            set { _roundsItem = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply to C1053: result and info, plus an optional BattleResultItem that stays null when tag
    /// 3 is absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1053_MapBossDareEndRespMessage")]
    public class C1053_MapBossDareEndRespMessage : IExtensible
    {
        private int _result;
        private string _info = string.Empty;
        private BattleResultItem _resultItem = null;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name = @"resultItem", DataFormat = DataFormat.Default)]
        public BattleResultItem resultItem
        {
            get { return _resultItem; }
            set { _resultItem = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Single-field request; with id 0 nothing is written, so the payload is then empty, the same
    /// as an empty request.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1054_MapBossDetailReqMessage")]
    public class C1054_MapBossDetailReqMessage : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One entry of C1054_MapBossDetailRespMessage.detailItems, three ints that each default to 0
    /// and are omitted when 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MapBossDetailItem")]
    public class MapBossDetailItem : IExtensible
    {
        private int _battleId = default(int);
        private int _iconId = default(int);
        private int _roleLvLimit;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = @"battleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int battleId
        {
            get { return _battleId; }
            set { _battleId = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"iconId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"roleLvLimit", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roleLvLimit
        {
            get { return _roleLvLimit; }
            set { _roleLvLimit = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply to C1054; bossId is declared second among the fields but is written under tag 4, after
    /// the detailItems list at tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1054_MapBossDetailRespMessage")]
    public class C1054_MapBossDetailRespMessage : IExtensible
    {
        private int _result;
        private int _bossId;
        private string _info = string.Empty;
        private readonly List<MapBossDetailItem> _detailItems = new List<MapBossDetailItem>();
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        /// <summary>
        /// Get-only list, filled by appending each tag-3 entry during a read; an empty list writes
        /// nothing, so the reader finds an empty list, not null.
        /// </summary>
        [ProtoMember(3, Name = @"detailItems", DataFormat = DataFormat.Default)]
        public List<MapBossDetailItem> detailItems
        {
            get { return _detailItems; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"bossId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int bossId
        {
            get {return _bossId;}
            set {_bossId = value;}
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Message holding only cdTime, an int whose unit this class does not fix; cdTime 0 is omitted,
    /// so an empty payload reads back as 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1055_MapBossCdRespMessage")]
    public class C1055_MapBossCdRespMessage : IExtensible
    {
        private int _cdTime;
        [ProtoMember(1, IsRequired = false, Name = @"cdTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cdTime
        {
            get { return _cdTime; }
            set { _cdTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request with two ints, id at tag 1 and battleId at tag 2, both omitted when 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1056_MapBossRaidsReqMessage")]
    public class C1056_MapBossRaidsReqMessage : IExtensible
    {
        private int _id;
        private int _battleId;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"battleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int battleId
        {
            get { return _battleId; }
            set { _battleId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply to C1056 with result and info at tags 1 and 2, id and battleId at 3 and 4, a goods
    /// list, an optional AttriTypeValueItem, and dareCd and dareNum.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1056_MapBossRaidsRespMessage")]
    public class C1056_MapBossRaidsRespMessage : IExtensible
    {
        private int _result;
        private int _id;
        private string _info = string.Empty;
        private int _battleId;
        /// <summary>
        /// Same get-only pattern as the other lists: readers append to this instance, so reading
        /// into an existing object adds to any items already present.
        /// </summary>
        private readonly List<GoodsItem> _goodsItems = new List<GoodsItem>();
        /// <summary>
        /// Starts null; attrItem stays null unless tag 6 is present in the stream.
        /// </summary>
        private AttriTypeValueItem _attrItem;
        private int _dareCd;
        private int _dareNum;

        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"battleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int battleId
        {
            get { return _battleId; }
            set { _battleId = value; }
        }
        [ProtoMember(5, Name = @"goodsItems", DataFormat = DataFormat.Default)]
        public List<GoodsItem> goodsItems
        {
            get { return _goodsItems; }
        }
        [DefaultValue(null)]
        [ProtoMember(6, IsRequired = false, Name = @"attrItem", DataFormat = DataFormat.Default)]
        public AttriTypeValueItem attrItem
        {
            get { return _attrItem; }
            set { _attrItem = value; }
        }
        [ProtoMember(7, IsRequired = false, Name = @"dareCd", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dareCd
        {
            get { return _dareCd; }
            set { _dareCd = value; }
        }
        /// <summary>
        /// dareNum is the highest tag here; new members need tag 9 or above to stay apart from
        /// existing ones.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"dareNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dareNum
        {
            get { return _dareNum; }
            set { _dareNum = value; }
        }
        /// <summary>
        /// Declared after the properties, which has no effect on serialization; it serves the same
        /// role as in the other types.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
