/*
 * Defines a protobuf-net message with seven optional fields under tags 1 to 7: the integers
 * roleId, roleLevel and money, and the strings token, roleName, manifesto and ext. It shares the
 * token, manifesto and money names with the invite request and response, but at different tag
 * numbers. Any field equal to its default is left off the wire, so a reader sees 0 or an empty
 * string for anything not sent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_invite
{
    [ProtoContract(Name=@"C1871_PvpInviteNotifyMessage")]
    [global::System.Serializable]
    public partial class C1871_PvpInviteNotifyMessage : IExtensible
    {
        public C1871_PvpInviteNotifyMessage() {}

        private int _roleId = default(int);

        /// <summary>
        /// roleId = 0 is not written, so a reader cannot tell a zero id from a missing one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        private string _token = "";

        /// <summary>
        /// token is tag 2 here but tag 4 in the invite response, because each message numbers its
        /// own fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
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

        /// <summary>
        /// roleLevel uses key 0x20. Any int level is accepted, with no bounds check in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }

        private string _manifesto = "";

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"manifesto", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string manifesto
        {
            get { return _manifesto; }
            set { _manifesto = value; }
        }

        private string _ext = "";

        /// <summary>
        /// ext is a free-form string, and this class does not parse or check its contents.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ext", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string ext
        {
            get { return _ext; }
            set { _ext = value; }
        }

        private int _money = default(int);

        /// <summary>
        /// money is tag 7 with key 0x38. money = 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int money
        {
            get { return _money; }
            set { _money = value; }
        }

        /// <summary>
        /// Stores any tag beyond the seven declared ones, and is created only when such a tag is
        /// read.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
