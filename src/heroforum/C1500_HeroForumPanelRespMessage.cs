/*
 * Returns a result code and info text together with a hero tid, a last comment time, an end flag,
 * a comment cd value and a list of HeroCommentItem records, all as optional protobuf-net fields
 * under tags 1 to 7. Each scalar starts at the value named in its DefaultValue attribute and is
 * skipped on the wire at that value, so an unset field reads back as 0 or an empty string.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace heroforum
{
    [ProtoContract(Name=@"C1500_HeroForumPanelRespMessage")]
    [global::System.Serializable]
    public partial class C1500_HeroForumPanelRespMessage : IExtensible
    {
        public C1500_HeroForumPanelRespMessage() {}

        private int _result = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Starts as an empty string. An empty string is not written and a null is skipped too, so
        /// for either one a receiver keeps its own empty initial value.
        /// </summary>
        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private long _lastCommentTime = default(long);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lastCommentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long lastCommentTime
        {
            get { return _lastCommentTime; }
            set { _lastCommentTime = value; }
        }

        /// <summary>
        /// reachEnd is an int on the wire, not a bool. Its value of 0 is the default and is not
        /// sent.
        /// </summary>
        private int _reachEnd = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reachEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int reachEnd
        {
            get { return _reachEnd; }
            set { _reachEnd = value; }
        }

        private int _heroTid = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"heroTid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroTid
        {
            get { return _heroTid; }
            set { _heroTid = value; }
        }

        private int _commentCd = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"commentCd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int commentCd
        {
            get { return _commentCd; }
            set { _commentCd = value; }
        }

        /// <summary>
        /// Tag 7 is repeated once per element in list order, and each HeroCommentItem is written as
        /// a length-delimited nested message. The getter-only list is filled in place on read.
        /// </summary>
        private readonly List<HeroCommentItem> _commentItems = new List<HeroCommentItem>();

        [global::ProtoBuf.ProtoMember(7, Name=@"commentItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<HeroCommentItem> commentItems
        {
            get { return _commentItems; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
