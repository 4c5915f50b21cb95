/*
 * Declares a protobuf-net contract of two ints, roleId (field 1) and type (field 2). Both are
 * varint-encoded and omitted while 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0920_GuildElderCommissionReqMessage")]
    [global::System.Serializable]
    public partial class C0920_GuildElderCommissionReqMessage : IExtensible
    {
        public C0920_GuildElderCommissionReqMessage() {}

        private int _roleId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// Key 0x10 marks field 2 as a varint, so type 3 with roleId 7 serializes as 0x08 0x07 0x10
        /// 0x03. A type of 0 drops its two bytes entirely.
        /// </summary>
        private int _type = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
