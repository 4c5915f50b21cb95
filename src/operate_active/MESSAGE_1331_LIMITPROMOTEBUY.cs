/*
 * Declares a protobuf-net contract with two ints, activeId at tag 1 and commodityId at tag 2, plus
 * an extension slot for undeclared tags. It has no logic; callers set both properties and hand the
 * object to the serializer.
 */
namespace operate_active
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1331_LimitPromoteBuyReqMessage")]
    public partial class C1331_LimitPromoteBuyReqMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Left at 0, this field is omitted and reads back as 0, so the receiver cannot tell 0 from
        /// a missing value.
        /// </summary>
        private int _activeId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }
        private int _commodityId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commodityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int commodityId
        {
            get { return _commodityId; }
            set { _commodityId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
