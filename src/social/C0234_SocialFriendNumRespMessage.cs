/*
 * Carries a single optional integer, curNum, at tag 1. A count of zero is not written at all, so
 * an empty payload decodes as zero.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace social
{
    [ProtoContract(Name=@"C0234_SocialFriendNumRespMessage")]
    [global::System.Serializable]
    public partial class C0234_SocialFriendNumRespMessage : IExtensible
    {
        public C0234_SocialFriendNumRespMessage() {}

        private int _curNum = default(int);

        /// <summary>
        /// Key byte 0x08 followed by a varint. A value of 100, for example, takes two bytes: 0xE4
        /// 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curNum
        {
            get { return _curNum; }
            set { _curNum = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
