/*
 * Declares a protobuf-net contract pairing a string applyId (field 1) with a bool access (field
 * 2). Both default to their empty values, which protobuf-net leaves out of the output.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0909_GuildProcessApplyReqMessage")]
    [global::System.Serializable]
    public partial class C0909_GuildProcessApplyReqMessage : IExtensible
    {
        public C0909_GuildProcessApplyReqMessage() {}

        private string _applyId = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"applyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string applyId
        {
            get { return _applyId; }
            set { _applyId = value; }
        }

        /// <summary>
        /// A true value is written as key 0x10 then 0x01. False matches the default and produces no
        /// bytes, so a missing field reads back as false.
        /// </summary>
        private bool _access = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"access", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        public bool access
        {
            get { return _access; }
            set { _access = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
