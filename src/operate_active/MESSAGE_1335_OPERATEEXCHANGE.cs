/*
 * Declares a protobuf-net contract carrying activeId at tag 1 and lay at tag 2, plus an extension
 * slot for undeclared tags. It has no behaviour beyond get and set.
 */
namespace operate_active
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1335_OperateExchangeReqMessage")]
    public partial class C1335_OperateExchangeReqMessage : global::ProtoBuf.IExtensible
    {
        private int _activeId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }
        /// <summary>
        /// lay shares its name with the tag 5 field in OperateExchangeItem, but here it is tag 2.
        /// With both ints at 0, no declared field is written at all.
        /// </summary>
        private int _lay = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lay
        {
            get { return _lay; }
            set { _lay = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
