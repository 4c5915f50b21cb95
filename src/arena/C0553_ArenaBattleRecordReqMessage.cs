/*
 * Protobuf-net contract with a single int field, eventType, at tag 1; leaving it at 0 produces an
 * empty message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0553_ArenaBattleRecordReqMessage")]
    [global::System.Serializable]
    public partial class C0553_ArenaBattleRecordReqMessage : IExtensible
    {
        public C0553_ArenaBattleRecordReqMessage() {}

        private int _eventType = default(int);

        /// <summary>
        /// The C0553 response contract carries eventType at tag 2 instead, so copying between the
        /// two must go by property name, not by tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
