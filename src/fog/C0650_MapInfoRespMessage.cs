/*
 * A protobuf-net contract carrying a repeated list of 64-bit ids, three optional varint integers
 * and a repeated list of MapEventItem messages. Both lists are get-only and are filled by Add or
 * by decoding. Scalars at zero are omitted from the encoding.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace fog
{
    [ProtoContract(Name=@"C0650_MapInfoRespMessage")]
    [global::System.Serializable]
    public partial class C0650_MapInfoRespMessage : IExtensible
    {
        public C0650_MapInfoRespMessage() {}

        /// <summary>
        /// No IsPacked is set, so each long is written unpacked as its own tag-1 varint. A list of
        /// 3 ids thus writes three tag-1 entries.
        /// </summary>
        private readonly List<long> _openFogIdList = new List<long>();

        [global::ProtoBuf.ProtoMember(1, Name=@"openFogIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> openFogIdList
        {
            get { return _openFogIdList; }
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
        /// Declared int, while the ids in openFogIdList are long, so an id above int.MaxValue fits
        /// the list but cannot be stored here.
        /// </summary>
        private int _openingFogId = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"openingFogId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int openingFogId
        {
            get { return _openingFogId; }
            set { _openingFogId = value; }
        }

        private int _openRemainTime = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"openRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int openRemainTime
        {
            get { return _openRemainTime; }
            set { _openRemainTime = value; }
        }

        /// <summary>
        /// Each element is a separate tag-5 nested message, decoded in arrival order and appended.
        /// </summary>
        private readonly List<MapEventItem> _eventItemList = new List<MapEventItem>();

        [global::ProtoBuf.ProtoMember(5, Name=@"eventItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MapEventItem> eventItemList
        {
            get { return _eventItemList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
