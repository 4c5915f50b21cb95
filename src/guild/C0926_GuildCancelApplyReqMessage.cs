/*
 * Declares a protobuf-net contract carrying one string, guildId, as length-delimited field 1, plus
 * an extension slot for unknown fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0926_GuildCancelApplyReqMessage")]
    [global::System.Serializable]
    public partial class C0926_GuildCancelApplyReqMessage : IExtensible
    {
        public C0926_GuildCancelApplyReqMessage() {}

        /// <summary>
        /// "" is the default and is not written. A non-empty id goes out as key 0x0A, its UTF-8
        /// byte length, then the bytes.
        /// </summary>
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
