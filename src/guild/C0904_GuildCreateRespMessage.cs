/*
 * Reply body that adds a string gid at tag 3 to the result/info pair at tags 1 and 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0904_GuildCreateRespMessage")]
    [global::System.Serializable]
    public partial class C0904_GuildCreateRespMessage : IExtensible
    {
        public C0904_GuildCreateRespMessage() {}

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

        private string _gid = "";

        /// <summary>
        /// The apply request also carries a string gid, but at tag 1. An unset gid here reads back
        /// as the empty string, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string gid
        {
            get { return _gid; }
            set { _gid = value; }
        }

        /// <summary>
        /// Keeps fields with undeclared tags so they are written back unchanged.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
