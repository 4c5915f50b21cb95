/*
 * Carries a list of active push entries under protobuf field 1, each entry encoded as a nested
 * length-prefixed OperateActivePushItem message.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1370_OperateActivePushRespMessage")]
    public class C1370_OperateActivePushRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created once and never replaced; deserialization adds entries to it, so an
        /// empty message leaves it empty rather than null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OperateActivePushItem> _pushItems = new global::System.Collections.Generic.List<OperateActivePushItem>();

        public C1370_OperateActivePushRespMessage() {}

        [global::ProtoBuf.ProtoMember(1, Name="pushItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OperateActivePushItem> pushItems
        {
            get { return _pushItems; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
