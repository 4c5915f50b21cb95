/*
 * Requests the rank list for one active, carrying only its id as varint field 1.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1445_OperateRankListReqMessage")]
    public class C1445_OperateRankListReqMessage : global::ProtoBuf.IExtensible
    {
        private int _activeId;

        public C1445_OperateRankListReqMessage() {}

        /// <summary>
        /// An id of 0 is the default and is not sent, so the receiver decodes 0 whether it was set
        /// or left out.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
