/*
 * Sends a hero tid and a comment id string as a two-field protobuf-net request.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace heroforum
{
    [ProtoContract(Name=@"C1502_HeroForumLikeReqMessage")]
    [global::System.Serializable]
    public partial class C1502_HeroForumLikeReqMessage : IExtensible
    {
        public C1502_HeroForumLikeReqMessage() {}

        /// <summary>
        /// Tag 1, written as a varint. A tid of 0 is not sent.
        /// </summary>
        private int _heroTid = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroTid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroTid
        {
            get { return _heroTid; }
            set { _heroTid = value; }
        }

        /// <summary>
        /// This has the same string type as HeroCommentItem.id, so an id read from a comment item
        /// can be passed through unchanged. An empty id is omitted on the wire.
        /// </summary>
        private string _commentId = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string commentId
        {
            get { return _commentId; }
            set { _commentId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
