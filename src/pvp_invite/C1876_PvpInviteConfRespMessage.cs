/*
 * Holds a repeated int moneyList at tag 1 and two optional ints, remainTime and maxTime, at tags 2
 * and 3. Nothing here ties remainTime to maxTime; any range between them is left to the code that
 * fills the message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_invite
{
    [ProtoContract(Name=@"C1876_PvpInviteConfRespMessage")]
    [global::System.Serializable]
    public partial class C1876_PvpInviteConfRespMessage : IExtensible
    {
        public C1876_PvpInviteConfRespMessage() {}

        /// <summary>
        /// This getter-only list is never null. Deserialization appends into it, so merging into an
        /// object that already has entries adds to them rather than replacing them.
        /// </summary>
        private readonly List<int> _moneyList = new List<int>();

        /// <summary>
        /// IsPacked is not set, so each int is written with its own tag and varint rather than as
        /// one packed block; for example, three values produce three tag-value pairs.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"moneyList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> moneyList
        {
            get { return _moneyList; }
        }

        private int _remainTime = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int remainTime
        {
            get { return _remainTime; }
            set { _remainTime = value; }
        }

        private int _maxTime = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxTime
        {
            get { return _maxTime; }
            set { _maxTime = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
