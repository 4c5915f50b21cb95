/*
 * Describes one active in a push: id, name, an icon number, start and end values held as longs,
 * and a position, under fields 1 to 6. The class only stores these values; it does not check that
 * startDate comes before endDate or that pos is unique within a push list.
 */
namespace operate_active
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="OperateActivePushItem")]
    public class OperateActivePushItem : global::ProtoBuf.IExtensible
    {
        private int _activeId;
        private string _activeName = string.Empty;
        private int _icon;
        private long _startDate;
        private long _endDate;
        private int _pos;

        public OperateActivePushItem() {}

        /// <summary>
        /// Key byte 0x08; an id of 0 is skipped, so an item with id 0 arrives with no id field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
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

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// startDate and endDate are 64-bit varints; 0 is the default and is not written, and this
        /// class gives their units no meaning.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long startDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="endDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long endDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        /// <summary>
        /// pos is carried as a plain int; the list holding these items is filled in wire order, and
        /// nothing in the shown classes sorts by pos.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
