/*
 * Sends two optional integers, heroId1 and heroId2, under tags 1 and 2 as a protobuf-net message.
 * Each is left off the wire when 0 and reads back as 0 when missing. Nothing here checks that the
 * two ids differ.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_group
{
    [ProtoContract(Name=@"C1658_PvpGroupHeroSwitchReqMessage")]
    [global::System.Serializable]
    public partial class C1658_PvpGroupHeroSwitchReqMessage : IExtensible
    {
        public C1658_PvpGroupHeroSwitchReqMessage() {}

        private int _heroId1 = default(int);

        /// <summary>
        /// Tag 1, a varint; any negative id costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroId1
        {
            get { return _heroId1; }
            set { _heroId1 = value; }
        }

        private int _heroId2 = default(int);

        /// <summary>
        /// Tag 2, encoded like heroId1. If both ids are 0, the message carries no fields at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"heroId2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroId2
        {
            get { return _heroId2; }
            set { _heroId2 = value; }
        }

        IExtension extensionObject;
        /// <summary>
        /// Tags this class does not declare are stored here and re-emitted.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
