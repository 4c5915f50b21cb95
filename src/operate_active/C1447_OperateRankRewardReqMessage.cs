/*
 * Requests the rank rewards of one active, carrying its id as varint field 1 and nothing else.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1447_OperateRankRewardReqMessage")]
    public class C1447_OperateRankRewardReqMessage : global::ProtoBuf.IExtensible
    {
        private int _activeId;

        public C1447_OperateRankRewardReqMessage() {}

        /// <summary>
        /// With the default of 0, an unset id and an id of 0 both produce an empty message.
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
