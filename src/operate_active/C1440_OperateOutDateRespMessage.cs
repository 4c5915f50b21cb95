/*
 * Tells the receiver that an active has gone out of date, carrying its id as field 1 and an info
 * text as field 2, both skipped on the wire when they equal 0 or the empty string.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace operate_active
{
    [ProtoContract(Name = "C1440_OperateOutDateRespMessage")]
    [Serializable]
    public class C1440_OperateOutDateRespMessage : IExtensible
    {
        private int _activeId;
        private string _info = string.Empty;
        /// <summary>
        /// Keeps fields read from the wire that match no ProtoMember here; it stays null until an
        /// extension object is asked for with createIfMissing true, which protobuf-net does when it
        /// meets an unknown field.
        /// </summary>
        private IExtension extensionObject;

        public C1440_OperateOutDateRespMessage()
        {
        }

        [ProtoMember(1, IsRequired = false, Name = "activeId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int activeId
        {
            get
            {
                return this._activeId;
            }
            set
            {
                this._activeId = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name = "info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get
            {
                return this._info;
            }
            set
            {
                this._info = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
