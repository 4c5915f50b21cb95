/*
 * Holds a protobuf-net reply with two repeated fields: int ids at tag 1 and MapEventItem records
 * at tag 2. Both lists are created with the object and exposed only through getters, so a reader
 * fills them in place.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace fog
{
    [ProtoContract(Name=@"C0653_MapFogAutoOpenRespMessage")]
    [global::System.Serializable]
    public partial class C0653_MapFogAutoOpenRespMessage : IExtensible
    {
        public C0653_MapFogAutoOpenRespMessage() {}

        /// <summary>
        /// The field is repeated without IsPacked, so each int is written under its own tag-1
        /// varint. An empty list writes nothing.
        /// </summary>
        private readonly List<int> _openFogIdList = new List<int>();

        [global::ProtoBuf.ProtoMember(1, Name=@"openFogIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> openFogIdList
        {
            get { return _openFogIdList; }
        }

        private readonly List<MapEventItem> _eventItemList = new List<MapEventItem>();

        [global::ProtoBuf.ProtoMember(2, Name=@"eventItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MapEventItem> eventItemList
        {
            get { return _eventItemList; }
        }

        /// <summary>
        /// Holds unknown fields read from the wire so they are written back unchanged.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
