/*
 * Carries one optional int, questId, at tag 1. A questId of 0 is not written, so the receiver sees
 * the same 0 whether the sender set it or left it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace quest
{
    [ProtoContract(Name=@"C0401_QuestAwardReqMessage")]
    [global::System.Serializable]
    public partial class C0401_QuestAwardReqMessage : IExtensible
    {
        public C0401_QuestAwardReqMessage() {}

        private int _questId = default(int);

        /// <summary>
        /// Encoded as a standard int32 varint, so a negative id takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int questId
        {
            get { return _questId; }
            set { _questId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
