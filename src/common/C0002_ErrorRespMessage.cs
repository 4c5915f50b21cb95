/*
 * Protobuf message holding one text field, info, under tag 1; a value equal to the declared
 * default is left off the wire, so a default info and an absent one read back the same.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace common
{
    [ProtoContract(Name=@"C0002_ErrorRespMessage")]
    [global::System.Serializable]
    public partial class C0002_ErrorRespMessage : IExtensible
    {
        public C0002_ErrorRespMessage() {}

        private string _info = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
