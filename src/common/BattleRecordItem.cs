/*
 * Describes one battle record as a protobuf-net contract with sixteen fields: scalar ids, rank,
 * state and rival details, a 64-bit battleTime, two string ids and four repeated fields of
 * attribute, team and hero entries. Scalars and strings are optional and hold their defaults until
 * set. Each list is created once with the object and filled in place by the reader. Extension
 * storage keeps any field numbers this contract does not declare, so they survive a read followed
 * by a write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace common
{
    [Serializable, ProtoContract(Name=@"BattleRecordItem")]
    public class BattleRecordItem : IExtensible
    {
        public BattleRecordItem() {}
        
        private int _roleId;
        /// <summary>
        /// Field numbers, not property names, identify each value on the wire; renumbering any
        /// member here breaks agreement with whatever peer encodes the same message.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        private int _rank;
        /// <summary>
        /// IsRequired false with DefaultValue 0 lets protobuf-net omit the field when it is 0. A
        /// reader that finds the field absent leaves the 0 set at construction.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        private int _state;
        [ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private int _rivalLevel;
        [ProtoMember(4, IsRequired = false, Name=@"rivalLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rivalLevel
        {
            get { return _rivalLevel; }
            set { _rivalLevel = value; }
        }

        /// <summary>
        /// Starts as the empty string, so a record read without field 5 yields "" rather than null;
        /// "" matches the DefaultValue and is not written.
        /// </summary>
        private string _rivalName = string.Empty;
        [ProtoMember(5, IsRequired = false, Name=@"rivalName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string rivalName
        {
            get { return _rivalName; }
            set { _rivalName = value; }
        }

        private int _rivalIcon;
        [ProtoMember(6, IsRequired = false, Name=@"rivalIcon", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rivalIcon
        {
            get { return _rivalIcon; }
            set { _rivalIcon = value; }
        }

        /// <summary>
        /// TwosComplement encodes a long as a plain varint: small non-negative values take few
        /// bytes, while any negative value, for example -1, takes the full ten bytes.
        /// </summary>
        private long _battleTime;
        [ProtoMember(7, IsRequired = false, Name=@"battleTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long battleTime
        {
            get { return _battleTime; }
            set { _battleTime = value; }
        }

        private string _videoId = string.Empty;
        [ProtoMember(8, IsRequired = false, Name=@"videoId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string videoId
        {
            get { return _videoId; }
            set { _videoId = value; }
        }

        private int _battleResult;
        [ProtoMember(9, IsRequired = false, Name=@"battleResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int battleResult
        {
            get { return _battleResult; }
            set { _battleResult = value; }
        }

        private int _rivalId;
        [ProtoMember(10, IsRequired = false, Name=@"rivalId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rivalId
        {
            get { return _rivalId; }
            set { _rivalId = value; }
        }

        private string _id = string.Empty;
        [ProtoMember(11, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Repeated fields 12 to 15 have no setter, so callers add to the existing lists; reading a
        /// second message into the same record concatenates entries rather than replacing them.
        /// </summary>
        private readonly List<AttriTypeValueItem> _lootedAttrs = new List<AttriTypeValueItem>();
        [ProtoMember(12, Name=@"lootedAttrs", DataFormat = DataFormat.Default)]
        public List<AttriTypeValueItem> lootedAttrs
        {
            get { return _lootedAttrs; }
        }

        private readonly List<ArenaTeamAgainstItem> _againstItems = new List<ArenaTeamAgainstItem>();
        [ProtoMember(13, Name=@"againstItems", DataFormat = DataFormat.Default)]
        public List<ArenaTeamAgainstItem> againstItems
        {
            get { return _againstItems; }
        }

        private readonly List<HeroInfoItem> _selfHeros = new List<HeroInfoItem>();
        [ProtoMember(14, Name=@"selfHeros", DataFormat = DataFormat.Default)]
        public List<HeroInfoItem> selfHeros
        {
            get { return _selfHeros; }
        }

        private readonly List<HeroInfoItem> _rivalHeros = new List<HeroInfoItem>();
        [ProtoMember(15, Name=@"rivalHeros", DataFormat = DataFormat.Default)]
        public List<HeroInfoItem> rivalHeros
        {
            get { return _rivalHeros; }
        }

        /// <summary>
        /// Declared after the lists but numbered 16; the wire format identifies it by that number,
        /// not by its position in the class.
        /// </summary>
        private int _round;
        [ProtoMember(16, IsRequired = false, Name=@"round", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int round
        {
            get { return _round; }
            set { _round = value; }
        }

        /// <summary>
        /// Null until needed; Extensible.GetExtensionObject creates it only when called with
        /// createIfMissing true, such as when a read meets an undeclared field.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
