/*
 * Wraps one optional string under tag 1 and is nested as the guildInvite field of ChatInfoItem. An
 * empty string is not written, so an item with the default value encodes as an empty sub-message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace chat
{
    [ProtoContract(Name=@"ChatGuildInviteItem")]
    [global::System.Serializable]
    public partial class ChatGuildInviteItem : IExtensible
    {
        public ChatGuildInviteItem() {}

        private string _guildId = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string guildId
        {
            get { return _guildId; }
            set { _guildId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
