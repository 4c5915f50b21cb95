/*
 * Returns the reward tiers of one active: its id as field 1, a list of OperateRankRewardItem tiers
 * as field 2 and a description as field 3.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1447_OperateRankRewardRespMessage")]
    public class C1447_OperateRankRewardRespMessage : global::ProtoBuf.IExtensible
    {
        private int _activeId;
        /// <summary>
        /// Readonly list; decoded tiers are appended in wire order, so the order the sender wrote
        /// them is the order seen here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OperateRankRewardItem> _rewardList = new global::System.Collections.Generic.List<OperateRankRewardItem>();
        private string _desc = string.Empty;

        public C1447_OperateRankRewardRespMessage() {}

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }

        /// <summary>
        /// An empty tier list writes nothing, so it cannot be told apart from a missing field; both
        /// decode to an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name="rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OperateRankRewardItem> rewardList
        {
            get { return _rewardList; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
