/*
 * Carries the state of a done-count panel for one active: goods id, current done count, target
 * total, met and next target numbers, a long timeToAward, the awarded count, a status code and a
 * description. Values are stored as the serializer fills them in; none is derived or cross-checked
 * here, so a reader must not assume, for example, that curDoneNum stays below targetTotal. Tags
 * run 1 to 10 and protobuf-net writes fields in tag order, not declaration order.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1442_TargetDoneNumPanelRespMessage")]
    public class C1442_TargetDoneNumPanelRespMessage : global::ProtoBuf.IExtensible
    {
        private int _activeId;
        private int _goodsId;
        private int _curDoneNum;
        /// <summary>
        /// Declared among the counters but bound to field 9; moving this field within the class has
        /// no effect on the encoding, while changing the 9 would stop it matching peers that use
        /// field 9.
        /// </summary>
        private string _desc = string.Empty;
        private int _targetTotal;
        private int _meetTargetNum;
        private int _nextTargetNum;
        private long _timeToAward;
        private int _doneNumAwarded;
        private int _doneAwardStatus;

        public C1442_TargetDoneNumPanelRespMessage() {}

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        /// <summary>
        /// Nothing ties curDoneNum, meetTargetNum and nextTargetNum together in this class; each is
        /// written and read on its own, and each reads as 0 when absent.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="curDoneNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curDoneNum
        {
            get { return _curDoneNum; }
            set { _curDoneNum = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="targetTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int targetTotal
        {
            get { return _targetTotal; }
            set { _targetTotal = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="meetTargetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int meetTargetNum
        {
            get { return _meetTargetNum; }
            set { _meetTargetNum = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="nextTargetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nextTargetNum
        {
            get { return _nextTargetNum; }
            set { _nextTargetNum = value; }
        }

        /// <summary>
        /// A long under TwosComplement is a 64-bit varint: 0 is skipped, 100000 takes 3 bytes, and
        /// any negative value takes 10.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="timeToAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long timeToAward
        {
            get { return _timeToAward; }
            set { _timeToAward = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="doneNumAwarded", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int doneNumAwarded
        {
            get { return _doneNumAwarded; }
            set { _doneNumAwarded = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        /// <summary>
        /// The key byte for field 10 as a varint is 0x50 (10 shifted left by three); a status of 0
        /// is not written at all, so 0 and "not sent" look the same.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="doneAwardStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int doneAwardStatus
        {
            get { return _doneAwardStatus; }
            set { _doneAwardStatus = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
