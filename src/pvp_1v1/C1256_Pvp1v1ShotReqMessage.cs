/*
 * Defines a protobuf-net request with an optional integer index under tag 1 and a repeated list of
 * common.BattleVideoRoundItem messages under tag 2, the same list shape the result request uses.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_1v1
{
    [ProtoContract(Name=@"C1256_Pvp1v1ShotReqMessage")]
    [global::System.Serializable]
    public partial class C1256_Pvp1v1ShotReqMessage : IExtensible
    {
        public C1256_Pvp1v1ShotReqMessage() {}

        private int _index = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        private readonly List<common.BattleVideoRoundItem> _videoRoundItem = new List<common.BattleVideoRoundItem>();

        /// <summary>
        /// The list is filled in place when decoding. Every element is a separate length-delimited
        /// entry, so sending n items repeats key 0x12 n times.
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
