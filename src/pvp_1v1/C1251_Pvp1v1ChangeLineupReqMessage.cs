/*
 * Defines a protobuf-net request whose only declared payload is a repeated integer list under tag
 * 1, with an extension store for any other tags.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_1v1
{
    [ProtoContract(Name=@"C1251_Pvp1v1ChangeLineupReqMessage")]
    [global::System.Serializable]
    public partial class C1251_Pvp1v1ChangeLineupReqMessage : IExtensible
    {
        public C1251_Pvp1v1ChangeLineupReqMessage() {}

        private readonly List<int> _lineupItems = new List<int>();

        /// <summary>
        /// The get-only list is filled in place on deserialization. An empty list writes nothing,
        /// and each entry becomes its own unpacked tag-1 varint.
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
