/*
 * Defines a protobuf-net message, embedded in C2050_TarotInfoRespMessage, with nine optional
 * fields under tags 1 to 9. It holds six varint integers, the text rewardDesc, a repeated integer
 * list card and a nested common.RewardItem. Scalar fields that equal their defaults are skipped on
 * write, while the list and the nested item are written only when they have content.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace tarot
{
    [ProtoContract(Name=@"TarotInfoItem")]
    [global::System.Serializable]
    public partial class TarotInfoItem : IExtensible
    {
        public TarotInfoItem() {}

        /// <summary>
        /// A 0 is never written, so a receiver sees 0 both when 0 was sent and when the field was
        /// left out.
        /// </summary>
        private int _status = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _rewardDesc = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewardDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string rewardDesc
        {
            get { return _rewardDesc; }
            set { _rewardDesc = value; }
        }

        /// <summary>
        /// doneNum and totalDoneNum sit side by side under tags 3 and 4, as changeNum and
        /// totalChangeNum do under 5 and 6; nothing in this class keeps either count at or below
        /// its total.
        /// </summary>
        private int _doneNum = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"doneNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int doneNum
        {
            get { return _doneNum; }
            set { _doneNum = value; }
        }

        private int _totalDoneNum = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"totalDoneNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int totalDoneNum
        {
            get { return _totalDoneNum; }
            set { _totalDoneNum = value; }
        }

        private int _changeNum = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"changeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int changeNum
        {
            get { return _changeNum; }
            set { _changeNum = value; }
        }

        private int _totalChangeNum = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"totalChangeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int totalChangeNum
        {
            get { return _totalChangeNum; }
            set { _totalChangeNum = value; }
        }

        /// <summary>
        /// Read-only, so the list instance is never replaced and the deserializer appends each
        /// incoming element; merging into a reused instance therefore adds to the old cards. The
        /// list is not packed, so every element is written with its own tag 7 header.
        /// </summary>
        private readonly List<int> _card = new List<int>();

        [global::ProtoBuf.ProtoMember(7, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> card
        {
            get { return _card; }
        }

        /// <summary>
        /// A null reward is left out on write and stays null when tag 8 is missing, so readers need
        /// a null check.
        /// </summary>
        private common.RewardItem _reward = null;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public common.RewardItem reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        /// <summary>
        /// A varint like the counters above; no range is enforced, and a negative fee would cost
        /// ten bytes on the wire.
        /// </summary>
        private int _changeFee = default(int);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"changeFee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int changeFee
        {
            get { return _changeFee; }
            set { _changeFee = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
