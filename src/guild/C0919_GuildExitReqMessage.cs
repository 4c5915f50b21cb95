/*
 * Declares a protobuf-net contract carrying one int, roleId, as varint field 1, with an extension
 * slot for unknown fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0919_GuildExitReqMessage")]
    [global::System.Serializable]
    public partial class C0919_GuildExitReqMessage : IExtensible
    {
        public C0919_GuildExitReqMessage() {}

        /// <summary>
        /// Defaults to 0, which is not written. A roleId of -1 would cost ten bytes because
        /// TwosComplement sign-extends negatives to 64 bits.
        /// </summary>
        private int _roleId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
