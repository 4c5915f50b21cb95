/*
 * Request body carrying a single string gid at tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0906_GuildApplyReqMessage")]
    [global::System.Serializable]
    public partial class C0906_GuildApplyReqMessage : IExtensible
    {
        public C0906_GuildApplyReqMessage() {}

        private string _gid = "";

        /// <summary>
        /// The create reply carries gid at tag 3, while this request uses tag 1, so each class must
        /// keep its own tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string gid
        {
            get { return _gid; }
            set { _gid = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
