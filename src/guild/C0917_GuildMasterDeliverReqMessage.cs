/*
 * Declares a protobuf-net contract carrying one int, newMasterId, as varint field 1, with an
 * extension slot for unknown fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0917_GuildMasterDeliverReqMessage")]
    [global::System.Serializable]
    public partial class C0917_GuildMasterDeliverReqMessage : IExtensible
    {
        public C0917_GuildMasterDeliverReqMessage() {}

        /// <summary>
        /// Zero equals the declared default, so a value of 0 is not written and an absent field
        /// reads back as 0.
        /// </summary>
        private int _newMasterId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"newMasterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int newMasterId
        {
            get { return _newMasterId; }
            set { _newMasterId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
