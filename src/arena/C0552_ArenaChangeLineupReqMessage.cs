/*
 * Protobuf-net contract holding one repeated int field, lineupItems, at tag 1; an empty list
 * writes nothing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0552_ArenaChangeLineupReqMessage")]
    [global::System.Serializable]
    public partial class C0552_ArenaChangeLineupReqMessage : IExtensible
    {
        public C0552_ArenaChangeLineupReqMessage() {}

        private readonly List<int> _lineupItems = new List<int>();

        /// <summary>
        /// Not packed, so each int is written with its own tag, and TwosComplement makes every
        /// negative value cost ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"lineupItems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> lineupItems
        {
            get { return _lineupItems; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
