/*
 * Returns a result code, info text, a comment id and an int like count as a four-field
 * protobuf-net message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace heroforum
{
    [ProtoContract(Name=@"C1502_HeroForumLikeRespMessage")]
    [global::System.Serializable]
    public partial class C1502_HeroForumLikeRespMessage : IExtensible
    {
        public C1502_HeroForumLikeRespMessage() {}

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

        /// <summary>
        /// The comment id sits at tag 3 here but at tag 2 in the request, so the tag numbers for
        /// the same value differ between the two messages and must not be swapped.
        /// </summary>
        private string _commentId = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"commentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string commentId
        {
            get { return _commentId; }
            set { _commentId = value; }
        }

        /// <summary>
        /// An int varint. A count of 0 equals the default and is not sent, so the receiver gets 0
        /// from its own initial value.
        /// </summary>
        private int _likeNum = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"likeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int likeNum
        {
            get { return _likeNum; }
            set { _likeNum = value; }
        }

        /// <summary>
        /// Keeps fields read from the wire under tags this class does not map, such as a tag 5, so
        /// rewriting the message does not drop them.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
