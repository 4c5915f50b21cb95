/*
 * Carries two integers, activeId and num, as a protobuf-net message, and keeps any fields it does
 * not declare so they can be written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"C1349_LuckWheelTurnReqMessage")]
    [global::System.Serializable]
    public partial class C1349_LuckWheelTurnReqMessage : IExtensible
    {
        public C1349_LuckWheelTurnReqMessage() {}

        private int _activeId = default(int);

        /// <summary>
        /// This is tag 1, written as a varint. Because it is optional with a default of 0, the
        /// value 0 is never written, so a missing tag and an explicit 0 read back the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }

        private int _num = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        IExtension extensionObject;
        /// <summary>
        /// Unknown tags read from the wire are stored here and written out again. The store is
        /// created lazily, only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
