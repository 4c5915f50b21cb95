/*
 * Protobuf-net message holding three lists of BattleVideoRoundItem under wire tags 1, 2 and 3. The
 * lists have no setters, so deserializing adds items into the instances created here. Unknown
 * fields are stored in the extension object so they survive a later write.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace common
{
    [Serializable, ProtoContract(Name = @"BattleRoundsItem")]
    public class BattleRoundsItem : IExtensible
    {
        public BattleRoundsItem() { }

        /// <summary>
        /// Each element is written as its own tag-1 entry, in list order. An empty list writes
        /// nothing and reads back as an empty list, never null.
        /// </summary>
        private readonly List<BattleVideoRoundItem> _firstRounds = new List<BattleVideoRoundItem>();
        [ProtoMember(1, Name = @"firstRounds", DataFormat = DataFormat.Default)]
        public List<BattleVideoRoundItem> firstRounds
        {
            get { return _firstRounds; }
        }
        private readonly List<BattleVideoRoundItem> _SecondRounds = new List<BattleVideoRoundItem>();
        [ProtoMember(2, Name = @"SecondRounds", DataFormat = DataFormat.Default)]
        public List<BattleVideoRoundItem> SecondRounds
        {
            get { return _SecondRounds; }
        }
        private readonly List<BattleVideoRoundItem> _thirdRouds = new List<BattleVideoRoundItem>();
        [ProtoMember(3, Name = @"thirdRouds", DataFormat = DataFormat.Default)]
        public List<BattleVideoRoundItem> thirdRouds
        {
            get { return _thirdRouds; }
        }
        /// <summary>
        /// Created lazily by GetExtensionObject when createIfMissing is true. It holds fields this
        /// contract does not declare.
        /// </summary>
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
}
