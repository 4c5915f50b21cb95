/*
 * Returns statueList, a repeated field at tag 1 that writes each StatueItem as a separate
 * length-prefixed message. An empty list produces no bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace statue
{
    [ProtoContract(Name=@"C1031_StatueListRespMessage")]
    [global::System.Serializable]
    public partial class C1031_StatueListRespMessage : IExtensible
    {
        public C1031_StatueListRespMessage() {}

        /// <summary>
        /// Readonly and get-only: decoded items are appended to this list, so reading into a reused
        /// instance accumulates entries.
        /// </summary>
        private readonly List<StatueItem> _statueList = new List<StatueItem>();

        [global::ProtoBuf.ProtoMember(1, Name=@"statueList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<StatueItem> statueList
        {
            get { return _statueList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
