/*
 * Protobuf-net request holding only an activity id, as field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"C1341_GoodLuckJoinReqMessage")]
    [global::System.Serializable]
    public partial class C1341_GoodLuckJoinReqMessage : IExtensible
    {
        public C1341_GoodLuckJoinReqMessage() {}

        private int _activeId = default(int);

        /// <summary>
        /// Optional with default 0, so an id of 0 encodes to an empty body, and the receiver reads
        /// 0 either way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
