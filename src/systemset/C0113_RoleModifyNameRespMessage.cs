/*
 * Defines a protobuf-net message with four optional fields, info, type, roleName and
 * modifyNameGoldMoney, sent under tags 1 to 4. Only the tag numbers go on the wire, so renaming a
 * property is harmless but renumbering one breaks the other side. A field that equals its declared
 * default is skipped when writing, and an absent field reads back as that default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace systemset
{
    [ProtoContract(Name=@"C0113_RoleModifyNameRespMessage")]
    [global::System.Serializable]
    public partial class C0113_RoleModifyNameRespMessage : IExtensible
    {
        public C0113_RoleModifyNameRespMessage() {}

        /// <summary>
        /// Starting at "" rather than null means that a message decoded without tag 1 still yields
        /// an empty string.
        /// </summary>
        private string _info = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private int _type = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _roleName = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }

        /// <summary>
        /// Written as a varint, so 0 is left out entirely, small positives take a byte or two, and
        /// any negative value costs ten bytes.
        /// </summary>
        private int _modifyNameGoldMoney = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"modifyNameGoldMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int modifyNameGoldMoney
        {
            get { return _modifyNameGoldMoney; }
            set { _modifyNameGoldMoney = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
