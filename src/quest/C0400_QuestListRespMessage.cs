/*
 * Carries a repeated list of QuestInfoItem at tag 1, with each element encoded as a nested message
 * of that type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace quest
{
    [ProtoContract(Name=@"C0400_QuestListRespMessage")]
    [global::System.Serializable]
    public partial class C0400_QuestListRespMessage : IExtensible
    {
        public C0400_QuestListRespMessage() {}

        /// <summary>
        /// The list is fixed at construction and has no setter, so callers add to this instance. An
        /// empty list is left out of the encoded output entirely.
        /// </summary>
        private readonly List<QuestInfoItem> _questInfoList = new List<QuestInfoItem>();

        [global::ProtoBuf.ProtoMember(1, Name=@"questInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<QuestInfoItem> questInfoList
        {
            get { return _questInfoList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
