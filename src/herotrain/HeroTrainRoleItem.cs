/*
 * Holds a role's name, level, icon and id as a protobuf-net record with one string field and three
 * int fields under tags 1 to 4.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace herotrain
{
    [ProtoContract(Name=@"HeroTrainRoleItem")]
    [global::System.Serializable]
    public partial class HeroTrainRoleItem : IExtensible
    {
        public HeroTrainRoleItem() {}

        /// <summary>
        /// Starts empty to match its DefaultValue attribute. An empty name writes nothing, and a
        /// name of n UTF-8 bytes, with n under 128, costs n plus two bytes for the tag and the
        /// length.
        /// </summary>
        private string _name = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _roleLevel = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }

        /// <summary>
        /// Tag 3, a varint. An icon of 0 is omitted.
        /// </summary>
        private int _icon = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// roleId is tag 4. Fields are matched by tag number when read, so the order of members in
        /// the class does not affect reading.
        /// </summary>
        private int _roleId = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
