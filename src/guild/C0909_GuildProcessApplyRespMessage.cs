/*
 * Declares a protobuf-net contract with an int result (field 1), a string info (field 2) and a
 * nested GuildMemberItem member (field 3). Each is left off the wire while it holds its default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0909_GuildProcessApplyRespMessage")]
    [global::System.Serializable]
    public partial class C0909_GuildProcessApplyRespMessage : IExtensible
    {
        public C0909_GuildProcessApplyRespMessage() {}

        /// <summary>
        /// TwosComplement writes a plain varint, so result 1 becomes 0x08 0x01. A negative value is
        /// sign-extended and takes ten bytes.
        /// </summary>
        private int _result = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Null by default and not written while null. When set, it goes out as key 0x1A, a length,
        /// then the nested message bytes.
        /// </summary>
        private GuildMemberItem _member = null;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public GuildMemberItem member
        {
            get { return _member; }
            set { _member = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
