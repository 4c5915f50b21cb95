/*
 * Defines a protobuf-net request pairing an optional integer win with a repeated list of
 * common.BattleVideoRoundItem messages.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_1v1
{
    [ProtoContract(Name=@"C1253_Pvp1v1ResultReqMessage")]
    [global::System.Serializable]
    public partial class C1253_Pvp1v1ResultReqMessage : IExtensible
    {
        public C1253_Pvp1v1ResultReqMessage() {}

        private int _win = default(int);

        /// <summary>
        /// win is an int, not a bool, so values other than 0 and 1 pass through unchanged. A value
        /// of 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int win
        {
            get { return _win; }
            set { _win = value; }
        }

        private readonly List<common.BattleVideoRoundItem> _videoRoundItem = new List<common.BattleVideoRoundItem>();

        /// <summary>
        /// Each round item is written as its own length-delimited tag-2 entry, in list order, and
        /// an empty list adds no bytes. The list cannot be replaced, only filled or cleared.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"videoRoundItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.BattleVideoRoundItem> videoRoundItem
        {
            get { return _videoRoundItem; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
