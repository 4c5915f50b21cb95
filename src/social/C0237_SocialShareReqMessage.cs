/*
 * Sends a single optional integer, shareNum, at tag 1. A value of zero is omitted, so the receiver
 * sees zero whether or not it was set.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace social
{
    [ProtoContract(Name=@"C0237_SocialShareReqMessage")]
    [global::System.Serializable]
    public partial class C0237_SocialShareReqMessage : IExtensible
    {
        public C0237_SocialShareReqMessage() {}

        private int _shareNum = default(int);

        /// <summary>
        /// Key byte 0x08, then a varint. A value of 3 encodes as the two bytes 0x08 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shareNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int shareNum
        {
            get { return _shareNum; }
            set { _shareNum = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
