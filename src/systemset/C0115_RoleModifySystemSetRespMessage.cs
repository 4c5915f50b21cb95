/*
 * Defines a protobuf-net message with a text field info under tag 1 and a varint integer type
 * under tag 2. Both are optional, and each is dropped from the payload while it holds its default,
 * "" or 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace systemset
{
    [ProtoContract(Name=@"C0115_RoleModifySystemSetRespMessage")]
    [global::System.Serializable]
    public partial class C0115_RoleModifySystemSetRespMessage : IExtensible
    {
        public C0115_RoleModifySystemSetRespMessage() {}

        private string _info = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private int _type = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Keeps fields the reader did not recognise, so serializing this instance again passes
        /// them on; the store is created only when createIfMissing is true.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
