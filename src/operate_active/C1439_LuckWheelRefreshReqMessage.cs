/*
 * Asks for a wheel refresh by carrying one active id as protobuf field 1; that id is the whole
 * payload.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1439_LuckWheelRefreshReqMessage")]
    public class C1439_LuckWheelRefreshReqMessage : global::ProtoBuf.IExtensible
    {
        private int _activeId;

        public C1439_LuckWheelRefreshReqMessage() {}

        /// <summary>
        /// An id of 0 equals the declared default, so it is not written; the receiver sees the
        /// field as absent, and an absent field decodes back to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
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
