/*
 * Defines the protobuf-net response to a one-key mail read request. It holds a result code, an
 * info string and two repeated lists of mail id strings, delMailIds and readedMailIds. The ids are
 * strings, the same type as MailItem.id, so each entry can be matched against the id of a listed
 * mail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using ProtoBuf;

namespace mail
{
    [ProtoContract(Name=@"C0704_MailReadOneKeyRespMessage")]
    [global::System.Serializable]
    public partial class C0704_MailReadOneKeyRespMessage : IExtensible
    {
        public C0704_MailReadOneKeyRespMessage() {}

        /// <summary>
        /// result defaults to 0 and is not written when it holds that value.
        /// </summary>
        private int _result = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// info starts as an empty string and is omitted when empty.
        /// </summary>
        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Repeated string field 3, with each id written as its own entry. Decoded ids are appended
        /// to this readonly list, which starts empty.
        /// </summary>
        private readonly System.Collections.Generic.List<string> _delMailIds = new System.Collections.Generic.List<string>();

        [global::ProtoBuf.ProtoMember(3, Name=@"delMailIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> delMailIds
        {
            get { return _delMailIds; }
        }

        /// <summary>
        /// Field 4 works the same way. Nothing in this class stops the same id from appearing in
        /// both lists or twice in one.
        /// </summary>
        private readonly System.Collections.Generic.List<string> _readedMailIds = new System.Collections.Generic.List<string>();

        [global::ProtoBuf.ProtoMember(4, Name=@"readedMailIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> readedMailIds
        {
            get { return _readedMailIds; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
