/*
 * Holds a reply with an integer at tag 1 and a string at tag 2, both optional and left off the
 * wire at their defaults, plus an extension slot that keeps undeclared fields for
 * re-serialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace chat
{
    [ProtoContract(Name=@"C0452_ChatVoiceRespMessage")]
    [global::System.Serializable]
    public partial class C0452_ChatVoiceRespMessage : IExtensible
    {
        public C0452_ChatVoiceRespMessage() {}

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

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
