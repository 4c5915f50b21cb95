/*
 * Wraps a single optional string, token, at tag 1, plus the unknown-field storage that every
 * contract here keeps. An empty token is not serialized, so a message holding one encodes to zero
 * bytes unless unknown fields were kept from an earlier read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_invite
{
    [ProtoContract(Name=@"C1873_PvpInviteUnableNotifyMessage")]
    [global::System.Serializable]
    public partial class C1873_PvpInviteUnableNotifyMessage : IExtensible
    {
        public C1873_PvpInviteUnableNotifyMessage() {}

        private string _token = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
