/*
 * One entry of the rank list: an active id, a name and an int activeType under fields 1 to 3, each
 * skipped on the wire when equal to 0 or the empty string.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="OperateRankListItem")]
    public class OperateRankListItem : global::ProtoBuf.IExtensible
    {
        private int _activeId;
        private string _activeName = string.Empty;
        /// <summary>
        /// activeType is kept as a raw int with no mapping to named kinds in this class, so any
        /// value the sender writes is accepted.
        /// </summary>
        private int _activeType;

        public OperateRankListItem() {}

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="activeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string activeName
        {
            get { return _activeName; }
            set { _activeName = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="activeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activeType
        {
            get { return _activeType; }
            set { _activeType = value; }
        }
        /// <summary>
        /// Fields from a sender whose schema has more members are kept in this extension store and
        /// written back out when the item is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
