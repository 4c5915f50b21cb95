/*
 * Protobuf-net contract with an int result at tag 1, a sceneId string at tag 2 and a repeated list
 * of common.BattleVideoRoundItem at tag 3. Unlike the other contracts here that have a result at
 * tag 1, tag 2 holds sceneId rather than info, so this message does not share their result/info
 * layout.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0555_ArenaBattleEndReqMessage")]
    [global::System.Serializable]
    public partial class C0555_ArenaBattleEndReqMessage : IExtensible
    {
        public C0555_ArenaBattleEndReqMessage() {}

        private int _result = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Empty string by default, and an empty sceneId is skipped on write, so it cannot be told
        /// apart from one never set.
        /// </summary>
        private string _sceneId = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sceneId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string sceneId
        {
            get { return _sceneId; }
            set { _sceneId = value; }
        }

        /// <summary>
        /// List order is the order of the round items on the wire and after reading.
        /// </summary>
        private readonly List<common.BattleVideoRoundItem> _roundItems = new List<common.BattleVideoRoundItem>();

        [global::ProtoBuf.ProtoMember(3, Name=@"roundItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.BattleVideoRoundItem> roundItems
        {
            get { return _roundItems; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
