/*
 * Returns the list of ranked actives as nested OperateRankListItem messages under field 1, plus an
 * active id under field 2.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1445_OperateRankListRespMessage")]
    public class C1445_OperateRankListRespMessage : global::ProtoBuf.IExtensible
    {
        private int _activeId;
        /// <summary>
        /// Filled by appending during decoding; the property has no setter, so callers add to or
        /// clear this instance instead of assigning a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OperateRankListItem> _rankList = new global::System.Collections.Generic.List<OperateRankListItem>();

        public C1445_OperateRankListRespMessage() {}

        /// <summary>
        /// Each entry is its own length-prefixed record with key byte 0x0A; an empty list writes
        /// nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name="rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OperateRankListItem> rankList
        {
            get { return _rankList; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }

        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
   
}
