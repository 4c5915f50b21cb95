/*
 * Holds a reply of a status code, an info text and a repeated list of PvpGroupRewardInfoItem
 * entries under tags 1 to 3 as a protobuf-net message. Status and info are left off the wire at
 * their defaults. The list is written as one tag-3 sub-message per entry.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_group
{
    [ProtoContract(Name=@"C1656_PvpGroupRewardInfoRespMessage")]
    [global::System.Serializable]
    public partial class C1656_PvpGroupRewardInfoRespMessage : IExtensible
    {
        public C1656_PvpGroupRewardInfoRespMessage() {}

        private int _status = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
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
        /// The list is readonly and created once, and protobuf-net adds every tag-3 entry it reads
        /// to it. Reading into an instance that already holds entries therefore appends to them
        /// rather than replacing them. An empty list writes nothing.
        /// </summary>
        private readonly List<PvpGroupRewardInfoItem> _rewardList = new List<PvpGroupRewardInfoItem>();

        [global::ProtoBuf.ProtoMember(3, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PvpGroupRewardInfoItem> rewardList
        {
            // There is no setter, so callers fill or clear this same list instead of assigning a
            // new one.
            get { return _rewardList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
