/*
 * Protobuf message carrying one text field, msgContext, under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace common
{
    [ProtoContract(Name=@"C0003_TipNotifyMessage")]
    [global::System.Serializable]
    public partial class C0003_TipNotifyMessage : IExtensible
    {
        public C0003_TipNotifyMessage() {}

        /// <summary>
        /// Initialized to empty, so the getter returns a string rather than null on a freshly built
        /// message or one read without tag 1.
        /// </summary>
        private string _msgContext = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msgContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string msgContext
        {
            get { return _msgContext; }
            set { _msgContext = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
