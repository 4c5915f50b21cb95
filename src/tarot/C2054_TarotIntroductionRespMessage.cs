/*
 * Defines a protobuf-net message holding one optional text field, content, under tag 1; an empty
 * string is not written, and a missing field reads back as empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace tarot
{
    [ProtoContract(Name=@"C2054_TarotIntroductionRespMessage")]
    [global::System.Serializable]
    public partial class C2054_TarotIntroductionRespMessage : IExtensible
    {
        public C2054_TarotIntroductionRespMessage() {}

        /// <summary>
        /// Initialised to "" so that an instance decoded without tag 1 still returns an empty
        /// string and never null.
        /// </summary>
        private string _content = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
