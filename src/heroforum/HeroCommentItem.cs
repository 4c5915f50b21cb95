/*
 * Holds one comment record as a protobuf-net type under tags 1 to 7: string id, role name and
 * content, plus int like count, role level, icons and iconsFrame. It is the element type of
 * C1500_HeroForumPanelRespMessage.commentItems. Strings start empty and ints start at 0, matching
 * their DefaultValue attributes, so default values are skipped when written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace heroforum
{
    [ProtoContract(Name=@"HeroCommentItem")]
    [global::System.Serializable]
    public partial class HeroCommentItem : IExtensible
    {
        public HeroCommentItem() {}

        /// <summary>
        /// Tag 1, written length-prefixed. This is the same string type that
        /// C1502_HeroForumLikeReqMessage.commentId carries.
        /// </summary>
        private string _id = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _roleName = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }

        /// <summary>
        /// Tag 3, a varint. A value of 0 is not written, so a comment with no count adds no bytes
        /// for this field.
        /// </summary>
        private int _likNum = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"likNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int likNum
        {
            get { return _likNum; }
            set { _likNum = value; }
        }

        private int _roleLevel = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }

        /// <summary>
        /// Content is written with a length prefix, so its wire size is its UTF-8 byte count plus
        /// the key and length bytes. For example, 10 ASCII characters take 10 bytes plus a one-byte
        /// tag and a one-byte length.
        /// </summary>
        private string _content = "";

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        private int _icons = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"icons", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int icons
        {
            get { return _icons; }
            set { _icons = value; }
        }

        /// <summary>
        /// icons and iconsFrame are separate int fields under tags 6 and 7, and each is left out
        /// when it is 0.
        /// </summary>
        private int _iconsFrame = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iconsFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iconsFrame
        {
            get { return _iconsFrame; }
            set { _iconsFrame = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
