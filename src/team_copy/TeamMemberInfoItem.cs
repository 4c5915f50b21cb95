/*
 * Defines a protobuf-net message, used as an element of the members list in
 * C1951_TeamCopyRoomRespMessage, with eight optional fields under tags 1 to 8: seven varint
 * integers and the text roleName. Each field that equals its default, 0 or "", is left out when
 * writing and restored to that default when reading, so a sparse entry takes very few bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace team_copy
{
    [ProtoContract(Name=@"TeamMemberInfoItem")]
    [global::System.Serializable]
    public partial class TeamMemberInfoItem : IExtensible
    {
        public TeamMemberInfoItem() {}

        /// <summary>
        /// Stored apart from the entry's position in the list, so the two need not match; nothing
        /// here checks that index values are unique.
        /// </summary>
        private int _index = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// heroTid, heroQuality, heroStar and heroLevel are plain varints with no range set by this
        /// class, and a 0 in any of them is not sent.
        /// </summary>
        private int _heroTid = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"heroTid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroTid
        {
            get { return _heroTid; }
            set { _heroTid = value; }
        }

        private int _heroQuality = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroQuality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroQuality
        {
            get { return _heroQuality; }
            set { _heroQuality = value; }
        }

        private int _heroStar = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"heroStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroStar
        {
            get { return _heroStar; }
            set { _heroStar = value; }
        }

        private int _heroLevel = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"heroLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroLevel
        {
            get { return _heroLevel; }
            set { _heroLevel = value; }
        }

        /// <summary>
        /// Starts as "" so a decoded entry without tag 6 yields an empty name, not null.
        /// </summary>
        private string _roleName = "";

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }

        private int _passTimes = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"passTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int passTimes
        {
            get { return _passTimes; }
            set { _passTimes = value; }
        }

        /// <summary>
        /// roleId sits at tag 8 after passTimes at tag 7; the order of declaration does not matter
        /// on the wire, only the tag numbers do.
        /// </summary>
        private int _roleId = default(int);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// Keeps unrecognised fields for this entry so that re-encoding it writes them back.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
