/*
 * Protobuf contract carrying a single team id string under tag 1; fields read from the wire that
 * this class does not declare are kept in the extension object, so they are written back out when
 * the message is serialized again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace chat
{
    [ProtoContract(Name=@"ChatTeamInviteItem")]
    [global::System.Serializable]
    public partial class ChatTeamInviteItem : IExtensible
    {
        public ChatTeamInviteItem() {}

        /// <summary>
        /// Starts as empty, so the getter returns a string rather than null until a value is set or
        /// read.
        /// </summary>
        private string _teamId = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string teamId
        {
            get { return _teamId; }
            set { _teamId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
