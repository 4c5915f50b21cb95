/*
 * Sends a hero tid and a content string as a two-field protobuf-net request.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace heroforum
{
    [ProtoContract(Name=@"C1501_HeroForumCommentReqMessage")]
    [global::System.Serializable]
    public partial class C1501_HeroForumCommentReqMessage : IExtensible
    {
        public C1501_HeroForumCommentReqMessage() {}

        private int _heroTid = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroTid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroTid
        {
            get { return _heroTid; }
            set { _heroTid = value; }
        }

        /// <summary>
        /// Written as UTF-8 with a length prefix. A string left at its empty default is omitted, so
        /// a receiver cannot tell empty content from missing content.
        /// </summary>
        private string _content = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// Stores fields with unmapped tags so a rewrite keeps them; Extensible creates the store
        /// only when asked with createIfMissing true.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
