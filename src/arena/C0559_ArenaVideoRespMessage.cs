/*
 * Protobuf-net contract at tags 1 to 6 combining a videoId, two ints named praise and praiseNum, a
 * repeated list of BattleVideoCommentItem, an eventType int and one nested BattleVideoItem. The
 * scalars are skipped at their defaults, the list is filled in place through its getter, and the
 * nested item is written only when it is not null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0559_ArenaVideoRespMessage")]
    [global::System.Serializable]
    public partial class C0559_ArenaVideoRespMessage : IExtensible
    {
        public C0559_ArenaVideoRespMessage() {}

        private string _videoId = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"videoId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string videoId
        {
            get { return _videoId; }
            set { _videoId = value; }
        }

        /// <summary>
        /// praise and praiseNum are independent ints, and nothing in this contract ties one to the
        /// other.
        /// </summary>
        private int _praise = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"praise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int praise
        {
            get { return _praise; }
            set { _praise = value; }
        }

        private int _praiseNum = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"praiseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int praiseNum
        {
            get { return _praiseNum; }
            set { _praiseNum = value; }
        }

        /// <summary>
        /// Same element type as the comments list in the C0562 comment-list contract, but at tag 4
        /// here rather than tag 3.
        /// </summary>
        private readonly List<BattleVideoCommentItem> _comments = new List<BattleVideoCommentItem>();

        [global::ProtoBuf.ProtoMember(4, Name=@"comments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BattleVideoCommentItem> comments
        {
            get { return _comments; }
        }

        private int _eventType = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        /// <summary>
        /// Null by default and omitted when null. After reading a message without tag 6 it stays
        /// null, so callers must check it before dereferencing.
        /// </summary>
        private BattleVideoItem _videoItem = null;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"videoItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public BattleVideoItem videoItem
        {
            get { return _videoItem; }
            set { _videoItem = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
