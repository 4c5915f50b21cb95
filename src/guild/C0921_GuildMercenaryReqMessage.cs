/*
 * Declares a protobuf-net contract carrying one int, heroId, as varint field 1, plus an extension
 * slot preserving unknown fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0921_GuildMercenaryReqMessage")]
    [global::System.Serializable]
    public partial class C0921_GuildMercenaryReqMessage : IExtensible
    {
        public C0921_GuildMercenaryReqMessage() {}

        /// <summary>
        /// 0 is the default and is not serialized, so a heroId of 0 and an absent field look the
        /// same to the reader.
        /// </summary>
        private int _heroId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
