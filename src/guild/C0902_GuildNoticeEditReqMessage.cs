/*
 * Request body carrying one string, notice, at tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0902_GuildNoticeEditReqMessage")]
    [global::System.Serializable]
    public partial class C0902_GuildNoticeEditReqMessage : IExtensible
    {
        public C0902_GuildNoticeEditReqMessage() {}

        private string _notice = "";

        /// <summary>
        /// Strings go on the wire as UTF-8 bytes with a length prefix. An empty notice equals the
        /// default and is omitted, so the reader gets the empty string rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string notice
        {
            get { return _notice; }
            set { _notice = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
