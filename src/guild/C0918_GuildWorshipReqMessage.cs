/*
 * Declares a protobuf-net contract carrying one int, warshipRoleId, as varint field 1, plus an
 * extension slot that keeps unknown fields for re-serialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0918_GuildWorshipReqMessage")]
    [global::System.Serializable]
    public partial class C0918_GuildWorshipReqMessage : IExtensible
    {
        public C0918_GuildWorshipReqMessage() {}

        /// <summary>
        /// A value of 300 encodes as 0x08 0xAC 0x02, and 0 equals the default and is omitted.
        /// </summary>
        private int _warshipRoleId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"warshipRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int warshipRoleId
        {
            get { return _warshipRoleId; }
            set { _warshipRoleId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
