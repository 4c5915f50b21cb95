/*
 * Protobuf-net contract with status at tag 1, info at tag 2 and a repeated list of
 * BattleVideoCommentItem at tag 3. Its first two tags encode exactly like those of the C0561
 * comment response.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0562_BattleVideoCommentListRespMessage")]
    [global::System.Serializable]
    public partial class C0562_BattleVideoCommentListRespMessage : IExtensible
    {
        public C0562_BattleVideoCommentListRespMessage() {}

        private int _status = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Initialised to an empty string, so an absent tag 2 reads back as empty.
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
        /// Readonly list filled in place: reading adds each tag-3 item in wire order, and merging a
        /// second message into the same instance accumulates both sets of comments.
        /// </summary>
        private readonly List<BattleVideoCommentItem> _comments = new List<BattleVideoCommentItem>();

        [global::ProtoBuf.ProtoMember(3, Name=@"comments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BattleVideoCommentItem> comments
        {
            get { return _comments; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
