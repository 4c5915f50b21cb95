/*
 * Holds an integer at tag 1 and an optional nested ChatInfoItem at tag 2, the same tags and shape
 * as C0450_ChatNewsRespMessage, so the two encode the same content to the same bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace chat
{
    [ProtoContract(Name=@"C0453_ChatVoiceNewRespMessage")]
    [global::System.Serializable]
    public partial class C0453_ChatVoiceNewRespMessage : IExtensible
    {
        public C0453_ChatVoiceNewRespMessage() {}

        private int _channel = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        /// <summary>
        /// Starts null and is written only when assigned; receivers must null-check it before
        /// reading any chat fields.
        /// </summary>
        private ChatInfoItem _chatInfo = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chatInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ChatInfoItem chatInfo
        {
            get { return _chatInfo; }
            set { _chatInfo = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
