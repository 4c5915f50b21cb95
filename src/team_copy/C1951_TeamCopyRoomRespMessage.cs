/*
 * Defines a protobuf-net message of ten optional fields under tags 1 to 10: status, info, copyId,
 * teamId, a repeated list of TeamMemberInfoItem entries, and five more varint integers. Scalars
 * that equal their defaults are not written and read back as those defaults, while the members
 * list is filled in place during decoding. Only tag numbers reach the wire, so renumbering any
 * member breaks compatibility with the other side.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace team_copy
{
    [ProtoContract(Name=@"C1951_TeamCopyRoomRespMessage")]
    [global::System.Serializable]
    public partial class C1951_TeamCopyRoomRespMessage : IExtensible
    {
        public C1951_TeamCopyRoomRespMessage() {}

        /// <summary>
        /// A varint; 0 is omitted, so an absent status and a status of 0 look the same to the
        /// reader.
        /// </summary>
        private int _status = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private int _copyId = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"copyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int copyId
        {
            get { return _copyId; }
            set { _copyId = value; }
        }

        /// <summary>
        /// A text identifier, unlike the integer ids beside it; it starts as "" so a message
        /// without tag 4 yields an empty string rather than null.
        /// </summary>
        private string _teamId = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string teamId
        {
            get { return _teamId; }
            set { _teamId = value; }
        }

        /// <summary>
        /// Get-only and created up front, so decoding appends each TeamMemberInfoItem to this list;
        /// a reused instance therefore accumulates entries, and an empty list adds nothing to the
        /// payload. Every element is written as a separate length-delimited tag 5 entry.
        /// </summary>
        private readonly List<TeamMemberInfoItem> _members = new List<TeamMemberInfoItem>();

        [global::ProtoBuf.ProtoMember(5, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TeamMemberInfoItem> members
        {
            get { return _members; }
        }

        private int _passPeopleNum = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"passPeopleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int passPeopleNum
        {
            get { return _passPeopleNum; }
            set { _passPeopleNum = value; }
        }

        /// <summary>
        /// This class does not tie the value to any roleId inside members.
        /// </summary>
        private int _leaderRoleId = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"leaderRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int leaderRoleId
        {
            get { return _leaderRoleId; }
            set { _leaderRoleId = value; }
        }

        private int _battleId = default(int);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int battleId
        {
            get { return _battleId; }
            set { _battleId = value; }
        }

        private int _fastJoin = default(int);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"fastJoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int fastJoin
        {
            get { return _fastJoin; }
            set { _fastJoin = value; }
        }

        /// <summary>
        /// Negative values are legal ints, but each one costs ten bytes as a varint; 0 is not sent.
        /// </summary>
        private int _maxBattleTimes = default(int);

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"maxBattleTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxBattleTimes
        {
            get { return _maxBattleTimes; }
            set { _maxBattleTimes = value; }
        }

        /// <summary>
        /// Holds any fields whose tags this class does not know, so they survive decoding and
        /// re-encoding the same instance.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
