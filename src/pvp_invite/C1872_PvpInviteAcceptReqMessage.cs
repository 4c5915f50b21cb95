/*
 * Defines a protobuf-net contract with three optional fields: a string token at tag 1, a varint
 * int roleId at tag 2 and a string ext at tag 3. It also keeps storage for unknown fields. Each
 * field is skipped on write when it equals its declared default, so a receiver cannot tell an
 * empty token, a zero roleId or an empty ext from an absent one.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_invite
{
    [ProtoContract(Name=@"C1872_PvpInviteAcceptReqMessage")]
    [global::System.Serializable]
    public partial class C1872_PvpInviteAcceptReqMessage : IExtensible
    {
        public C1872_PvpInviteAcceptReqMessage() {}

        private string _token = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        private int _roleId = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        private string _ext = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ext", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string ext
        {
            get { return _ext; }
            set { _ext = value; }
        }

        /// <summary>
        /// Holds fields read from the wire that match no tag here, so they are written back out
        /// when the object is serialized again. It stays null until protobuf-net asks for it with
        /// createIfMissing true.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
