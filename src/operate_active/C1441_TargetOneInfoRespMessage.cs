/*
 * Bundles three nested messages about one target, a TargetInfoItem, an OperateActiveItem and an
 * ActiveShowItem, under fields 1 to 3; any of them may come back null.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1441_TargetOneInfoRespMessage")]
    public class C1441_TargetOneInfoRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All three references start null, and a field missing from the payload leaves its
        /// property null, so readers must check each one before use.
        /// </summary>
        private TargetInfoItem _targetItem = null;
        private OperateActiveItem _operateActiveItem = null;
        private ActiveShowItem _showItem = null;

        public C1441_TargetOneInfoRespMessage() {}

        /// <summary>
        /// Written as a length-prefixed nested message with key byte 0x0A; a null value writes
        /// nothing for this field.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="targetItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TargetInfoItem targetItem
        {
            get { return _targetItem; }
            set { _targetItem = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="operateActiveItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public OperateActiveItem operateActiveItem
        {
            get { return _operateActiveItem; }
            set { _operateActiveItem = value; }
        }

        /// <summary>
        /// Field 3 uses key byte 0x1A; setting it to null removes it from the next serialization.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="showItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ActiveShowItem showItem
        {
            get { return _showItem; }
            set { _showItem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
