/*
 * Sends an altar id and a hero id as a two-field protobuf-net request; the altar id has the same
 * int type and name as HeroTrainAltarItem.altarId.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace herotrain
{
    [ProtoContract(Name=@"C1901_HeroTrainTrainReqMessage")]
    [global::System.Serializable]
    public partial class C1901_HeroTrainTrainReqMessage : IExtensible
    {
        public C1901_HeroTrainTrainReqMessage() {}

        /// <summary>
        /// Tag 1. An id of 0 is not written, so a receiver cannot tell 0 from unset.
        /// </summary>
        private int _altarId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"altarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int altarId
        {
            get { return _altarId; }
            set { _altarId = value; }
        }

        /// <summary>
        /// Tag 2, written as a varint. For example, heroId 5 encodes as key byte 0x10 followed by
        /// 0x05, two bytes in all.
        /// </summary>
        private int _heroId = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
