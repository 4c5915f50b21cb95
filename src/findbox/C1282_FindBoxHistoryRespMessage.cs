/*
 * A protobuf-net contract whose sole field is a repeated list of FindBoxHistoryItem messages under
 * tag 1. An empty list encodes to nothing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace findbox
{
    [ProtoContract(Name=@"C1282_FindBoxHistoryRespMessage")]
    [global::System.Serializable]
    public partial class C1282_FindBoxHistoryRespMessage : IExtensible
    {
        public C1282_FindBoxHistoryRespMessage() {}

        /// <summary>
        /// A read-only reference populated by Add or by decoding, which appends rather than
        /// replaces.
        /// </summary>
        private readonly List<FindBoxHistoryItem> _historyList = new List<FindBoxHistoryItem>();

        [global::ProtoBuf.ProtoMember(1, Name=@"historyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FindBoxHistoryItem> historyList
        {
            get { return _historyList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
