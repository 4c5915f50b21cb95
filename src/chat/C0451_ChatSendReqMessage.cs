/*
 * Holds a request with an integer at tag 1, a string at tag 2 and another integer at tag 3.
 * Defaults, 0 and the empty string, are omitted when writing, so an unset tag 3 arrives as 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace chat
{
    [ProtoContract(Name=@"C0451_ChatSendReqMessage")]
    [global::System.Serializable]
    public partial class C0451_ChatSendReqMessage : IExtensible
    {
        public C0451_ChatSendReqMessage() {}

        private int _channel = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        /// <summary>
        /// The string is written as length-prefixed UTF-8; an empty string is skipped because it
        /// matches the default, and no length limit is applied here.
        /// </summary>
        private string _content = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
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
