/*
 * Holds a request with an integer at tag 1, a byte array at tag 2 and another integer at tag 3.
 * The byte array starts as null and is left out when null, while the integers are omitted at 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace chat
{
    [ProtoContract(Name=@"C0452_ChatVoiceReqMessage")]
    [global::System.Serializable]
    public partial class C0452_ChatVoiceReqMessage : IExtensible
    {
        public C0452_ChatVoiceReqMessage() {}

        private int _channel = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        /// <summary>
        /// The array is stored by reference and written as one length-delimited field; a null array
        /// is skipped on output and stays null when tag 2 is missing on input.
        /// </summary>
        private byte[] _voiceData = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"voiceData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public byte[] voiceData
        {
            get { return _voiceData; }
            set { _voiceData = value; }
        }

        private int _oppoRoleId = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"oppoRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int oppoRoleId
        {
            get { return _oppoRoleId; }
            set { _oppoRoleId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
