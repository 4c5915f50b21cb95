/*
 * Defines a protobuf-net message contract with twenty numbered fields: integers, strings, two
 * repeated lists and two nested Pvp1v1ScoreLevelItem messages. Each property is bound to a fixed
 * tag number, so the tag numbers, not the property order, decide the encoding, and both ends must
 * agree on them. Optional scalars carry a DefaultValue equal to their initializer, which lets
 * protobuf-net skip any value left at that default. The read-only lists are filled in place during
 * deserialization. Tags the contract does not declare are kept in the extension object, so they
 * survive a read and a rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_1v1
{
    [ProtoContract(Name=@"C1250_Pvp1v1PanelRespMessage")]
    [global::System.Serializable]
    public partial class C1250_Pvp1v1PanelRespMessage : IExtensible
    {
        /// <summary>
        /// A fresh instance holds only defaults, empty lists and null nested items, and
        /// protobuf-net leaves all of these out, so serializing it yields an empty payload.
        /// </summary>
        public C1250_Pvp1v1PanelRespMessage() {}

        private int _result = default(int);

        /// <summary>
        /// Tag 1 with TwosComplement is a plain varint: result = 5 is written as key byte 0x08 then
        /// 0x05. result = 0 matches the DefaultValue and is not written, so a reader cannot tell 0
        /// from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _info = "";

        /// <summary>
        /// Tag 2 is length-delimited: key byte 0x12, then the UTF-8 byte length, then the bytes. An
        /// empty info is not sent and reads back as empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private int _eventType = default(int);

        /// <summary>
        /// Under TwosComplement a negative eventType such as -1 is written as a ten-byte varint,
        /// while a small positive value takes one byte after key 0x18.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        private int _selfRank = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"selfRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int selfRank
        {
            get { return _selfRank; }
            set { _selfRank = value; }
        }

        private int _combat = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int combat
        {
            get { return _combat; }
            set { _combat = value; }
        }

        /// <summary>
        /// The list has no setter, so protobuf-net adds decoded values to this existing instance.
        /// Deserializing into an object that already holds entries appends to them rather than
        /// replacing them. The field is not packed, so each element is written as its own tag-6
        /// varint.
        /// </summary>
        private readonly List<int> _lineupItems = new List<int>();

        [global::ProtoBuf.ProtoMember(6, Name=@"lineupItems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> lineupItems
        {
            get { return _lineupItems; }
        }

        private readonly List<Pvp1v1TopItem> _topList = new List<Pvp1v1TopItem>();

        /// <summary>
        /// Each Pvp1v1TopItem is written as a separate length-delimited tag-7 entry, and the list
        /// keeps the order in which entries arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"topList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Pvp1v1TopItem> topList
        {
            get { return _topList; }
        }

        private int _selfWeekHonor = default(int);

        /// <summary>
        /// selfWeekHonor, maxWeekHonor and maxNextWeekHonor are separate fields. Nothing in this
        /// class ties them together or checks that one stays below another.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"selfWeekHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int selfWeekHonor
        {
            get { return _selfWeekHonor; }
            set { _selfWeekHonor = value; }
        }

        private int _maxWeekHonor = default(int);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"maxWeekHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxWeekHonor
        {
            get { return _maxWeekHonor; }
            set { _maxWeekHonor = value; }
        }

        private int _maxNextWeekHonor = default(int);

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"maxNextWeekHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxNextWeekHonor
        {
            get { return _maxNextWeekHonor; }
            set { _maxNextWeekHonor = value; }
        }

        /// <summary>
        /// endTime travels as a string rather than a number, so whatever format the sender uses
        /// passes through unparsed.
        /// </summary>
        private string _endTime = "";

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        private int _maxHonor = default(int);

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"maxHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxHonor
        {
            get { return _maxHonor; }
            set { _maxHonor = value; }
        }

        private int _selfHonor = default(int);

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"selfHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int selfHonor
        {
            get { return _selfHonor; }
            set { _selfHonor = value; }
        }

        private int _winTimes = default(int);

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"winTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int winTimes
        {
            get { return _winTimes; }
            set { _winTimes = value; }
        }

        private int _score1v1 = default(int);

        /// <summary>
        /// Tag 15 is the highest tag whose key fits in one byte: (15 &lt;&lt; 3) | 0 = 120.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"score1v1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int score1v1
        {
            get { return _score1v1; }
            set { _score1v1 = value; }
        }

        private int _maxScore1v1 = default(int);

        /// <summary>
        /// From tag 16 on, the key takes two bytes, because (16 &lt;&lt; 3) | 0 = 128 exceeds the
        /// one-byte varint limit of 127. This applies to every field here from tag 16 to tag 20.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"maxScore1v1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxScore1v1
        {
            get { return _maxScore1v1; }
            set { _maxScore1v1 = value; }
        }

        private Pvp1v1ScoreLevelItem _currentScoreLevel = null;

        /// <summary>
        /// The nested message starts as null. While it is null, tag 17 is not written, and a reader
        /// that receives no tag 17 leaves it null, so callers must check it before reading name or
        /// pic. When it is set, its key is (17 &lt;&lt; 3) | 2 = 138, encoded as 0x8A 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"currentScoreLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Pvp1v1ScoreLevelItem currentScoreLevel
        {
            get { return _currentScoreLevel; }
            set { _currentScoreLevel = value; }
        }

        private Pvp1v1ScoreLevelItem _nextScoreLevel = null;

        /// <summary>
        /// Handled the same way as currentScoreLevel, under tag 18. The two are independent, and
        /// either may be null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"nextScoreLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Pvp1v1ScoreLevelItem nextScoreLevel
        {
            get { return _nextScoreLevel; }
            set { _nextScoreLevel = value; }
        }

        private int _winIncrHonor = default(int);

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"winIncrHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int winIncrHonor
        {
            get { return _winIncrHonor; }
            set { _winIncrHonor = value; }
        }

        private int _season = default(int);

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"season", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int season
        {
            get { return _season; }
            set { _season = value; }
        }

        /// <summary>
        /// Holds fields read from the wire whose tags this contract does not declare. It stays null
        /// until something asks for it with createIfMissing set.
        /// </summary>
        IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the store through the ref field when
        /// createIfMissing is true and the field is null. Otherwise it returns whatever is already
        /// there, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
