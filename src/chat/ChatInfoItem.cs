/*
 * Describes one chat record as thirteen optional fields under tags 1 to 13: integers, a long,
 * strings, a byte array and two nested invite messages. It is the nested payload of
 * C0450_ChatNewsRespMessage and C0453_ChatVoiceNewRespMessage. Each field that equals its
 * DefaultValue, 0, the empty string or null, is skipped when writing, so a record only carries the
 * fields that were set, and a reader cannot tell an explicit default from an absent field. Tags,
 * not declaration order or names, decide how bytes map back to properties.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace chat
{
    [ProtoContract(Name=@"ChatInfoItem")]
    [global::System.Serializable]
    public partial class ChatInfoItem : IExtensible
    {
        public ChatInfoItem() {}

        private int _roleId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        private int _roleIcons = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleIcons", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleIcons
        {
            get { return _roleIcons; }
            set { _roleIcons = value; }
        }

        private string _roleName = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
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
        /// A 64-bit varint: 0 is omitted, small positive values take few bytes, and a negative
        /// value takes ten; the class applies no unit or range to it.
        /// </summary>
        private long _date = default(long);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long date
        {
            get { return _date; }
            set { _date = value; }
        }

        private string _content = "";

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        private int _iconFrame = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iconFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iconFrame
        {
            get { return _iconFrame; }
            set { _iconFrame = value; }
        }

        private int _vipLevel = default(int);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }

        /// <summary>
        /// A null array is skipped, while a non-null array, even an empty one, differs from the
        /// null default and is written under tag 9.
        /// </summary>
        private byte[] _voiceData = null;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"voiceData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public byte[] voiceData
        {
            get { return _voiceData; }
            set { _voiceData = value; }
        }

        /// <summary>
        /// A string at tag 10 and an integer at tag 11 that are written independently of each
        /// other; the class does not tie them together.
        /// </summary>
        private string _videoId = "";

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"videoId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string videoId
        {
            get { return _videoId; }
            set { _videoId = value; }
        }

        private int _recordType = default(int);

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"recordType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int recordType
        {
            get { return _recordType; }
            set { _recordType = value; }
        }

        /// <summary>
        /// Null by default and written only when set; the team invite at tag 13 follows the same
        /// rule, so a record can carry either, both or neither.
        /// </summary>
        private ChatGuildInviteItem _guildInvite = null;

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"guildInvite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ChatGuildInviteItem guildInvite
        {
            get { return _guildInvite; }
            set { _guildInvite = value; }
        }

        private ChatTeamInviteItem _teamInvite = null;

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"teamInvite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ChatTeamInviteItem teamInvite
        {
            get { return _teamInvite; }
            set { _teamInvite = value; }
        }

        /// <summary>
        /// Unknown tags, beyond the thirteen declared, are kept here per record and written back
        /// when the record is serialized again.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
