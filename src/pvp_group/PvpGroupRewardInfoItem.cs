/*
 * Pairs an integer rank with a nested common.RewardItem message under tags 1 and 2, as one entry
 * of a protobuf-net reward list. A rank of 0 and a null reward are both omitted from the wire.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_group
{
    [ProtoContract(Name=@"PvpGroupRewardInfoItem")]
    [global::System.Serializable]
    public partial class PvpGroupRewardInfoItem : IExtensible
    {
        public PvpGroupRewardInfoItem() {}

        private int _rank = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        /// <summary>
        /// The reward is null until set or read. An entry without tag 2 keeps it null, so consumers
        /// must test it before reading its fields.
        /// </summary>
        private common.RewardItem _reward = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public common.RewardItem reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        IExtension extensionObject;
        /// <summary>
        /// Holds undeclared tags so they survive a read and rewrite.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
