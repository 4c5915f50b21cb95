/*
 * Declares a protobuf-net contract that repeats activeId and lay at the same tags 1 and 2 used by
 * C1335_OperateExchangeReqMessage, then adds result, info and isShow at tags 3 to 5. It only holds
 * data, and an extension slot keeps any tags it does not declare.
 */
namespace operate_active
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1335_OperateExchangeRespMessage")]
    public partial class C1335_OperateExchangeRespMessage : global::ProtoBuf.IExtensible
    {
        private int _activeId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }
        private int _lay = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lay
        {
            get { return _lay; }
            set { _lay = value; }
        }
        /// <summary>
        /// result and isShow are plain ints, and neither is written at 0. A reader therefore cannot
        /// separate a zero result from one that was never set.
        /// </summary>
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// info starts equal to its DefaultValue, so that value is skipped on write. A read without
        /// tag 4 leaves the initializer's value in place, not null.
        /// </summary>
        private string _info = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        /// <summary>
        /// isShow is an int, not a bool, so any value round-trips, not just 0 and 1.
        /// </summary>
        private int _isShow = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isShow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isShow
        {
            get { return _isShow; }
            set { _isShow = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
