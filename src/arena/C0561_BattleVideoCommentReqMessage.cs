/*
 * Protobuf-net contract with a videoId string at tag 1, a comment string at tag 2 and a color int
 * at tag 3, each skipped on write at its empty or 0 default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0561_BattleVideoCommentReqMessage")]
    [global::System.Serializable]
    public partial class C0561_BattleVideoCommentReqMessage : IExtensible
    {
        public C0561_BattleVideoCommentReqMessage() {}

        private string _videoId = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"videoId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string videoId
        {
            get { return _videoId; }
            set { _videoId = value; }
        }

        /// <summary>
        /// Strings are written as UTF-8 with a length prefix, so the encoded size depends on the
        /// byte count, not the character count.
        /// </summary>
        private string _comment = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        private int _color = default(int);

        /// <summary>
        /// Plain varint: a color of 0 is not sent at all, and any negative value costs ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int color
        {
            get { return _color; }
            set { _color = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
