/*
 * Protobuf-net contract with six optional fields at tags 1 to 6, three ints and three strings, the
 * first two being the usual result and info. Every field is skipped on write while it equals its
 * default of 0 or empty string, so a message with only result set carries just one field. Unknown
 * tags from the input survive a read and write round trip through the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0555_ArenaBattleEndRespMessage")]
    [global::System.Serializable]
    public partial class C0555_ArenaBattleEndRespMessage : IExtensible
    {
        public C0555_ArenaBattleEndRespMessage() {}

        private int _result = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Because 0 is the default and is not written, a rank of 0 cannot be told apart from a
        /// missing rank on the receiving side.
        /// </summary>
        private int _curRank = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curRank
        {
            get { return _curRank; }
            set { _curRank = value; }
        }

        private int _awardGoldMoney = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"awardGoldMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int awardGoldMoney
        {
            get { return _awardGoldMoney; }
            set { _awardGoldMoney = value; }
        }

        /// <summary>
        /// Same name and string type as videoId in the C0559 and C0560 contracts, so its value can
        /// be passed into those messages unchanged.
        /// </summary>
        private string _videoId = "";

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"videoId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string videoId
        {
            get { return _videoId; }
            set { _videoId = value; }
        }

        /// <summary>
        /// The field starts as empty, so when tag 6 is absent a reader sees an empty rivalName
        /// rather than null.
        /// </summary>
        private string _rivalName = "";

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rivalName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string rivalName
        {
            get { return _rivalName; }
            set { _rivalName = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
