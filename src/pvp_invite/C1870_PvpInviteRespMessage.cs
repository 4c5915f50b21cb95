/*
 * Defines a protobuf-net response with status, info, apply and token under tags 1 to 4: two
 * integers and two strings, all optional. A response that sets only status = 1 encodes to just
 * 0x08 0x01.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_invite
{
    [ProtoContract(Name=@"C1870_PvpInviteRespMessage")]
    [global::System.Serializable]
    public partial class C1870_PvpInviteRespMessage : IExtensible
    {
        public C1870_PvpInviteRespMessage() {}

        private int _status = default(int);

        /// <summary>
        /// Any status left at 0 is omitted, so a reader sees 0 whether or not the sender set it.
        /// </summary>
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

        private int _apply = default(int);

        /// <summary>
        /// This field has the same name as apply in the invite request but sits at tag 3 here,
        /// against tag 1 there. Values must be copied through the properties, not as raw bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"apply", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int apply
        {
            get { return _apply; }
            set { _apply = value; }
        }

        private string _token = "";

        /// <summary>
        /// This class does not interpret token. An empty token is not sent and reads back as empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
