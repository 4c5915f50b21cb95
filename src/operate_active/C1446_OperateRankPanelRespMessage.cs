/*
 * Describes a rank panel for one active: a title, a long remTime, a limit description, a current
 * value, a rank and a condition name, under fields 1 to 7. Values are stored and returned
 * unchanged; the class does not compare curValue with any limit or compute rank. Every field is
 * optional, so an empty string, 0 or 0L reads back for anything the sender left out.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1446_OperateRankPanelRespMessage")]
    public class C1446_OperateRankPanelRespMessage : global::ProtoBuf.IExtensible
    {
        private int _activeId;
        private string _activeTitle = string.Empty;
        /// <summary>
        /// A 64-bit varint; 0 is not sent, so a panel with zero remaining time and one where the
        /// field was missing decode the same.
        /// </summary>
        private long _remTime;
        private string _limitDesc = string.Empty;
        private int _curValue;
        /// <summary>
        /// A rank of 0 is both the default and what an absent field decodes to, so 0 cannot be told
        /// apart from a rank that was not sent.
        /// </summary>
        private int _rank;
        private string _condName = string.Empty;

        public C1446_OperateRankPanelRespMessage() {}

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="activeTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string activeTitle
        {
            get { return _activeTitle; }
            set { _activeTitle = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(long))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="remTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long remTime
        {
            get { return _remTime; }
            set { _remTime = value; }
        }

        /// <summary>
        /// The string fields 2, 4 and 7 are length-prefixed UTF-8; a limitDesc of "abc" takes 5
        /// bytes: key 0x22, length 3, then the three characters.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="limitDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string limitDesc
        {
            get { return _limitDesc; }
            set { _limitDesc = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="curValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curValue
        {
            get { return _curValue; }
            set { _curValue = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="condName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string condName
        {
            get { return _condName; }
            set { _condName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
