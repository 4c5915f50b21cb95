/*
 * Serves as the element type of C0400_QuestListRespMessage.questInfoList and holds three optional
 * ints at tags 1 to 3. Each int is a plain varint that is dropped from the output when it is 0. An
 * item with every field at 0 therefore encodes as an empty nested message, just its tag and a zero
 * length.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace quest
{
    [ProtoContract(Name=@"QuestInfoItem")]
    [global::System.Serializable]
    public partial class QuestInfoItem : IExtensible
    {
        public QuestInfoItem() {}

        private int _questId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int questId
        {
            get { return _questId; }
            set { _questId = value; }
        }

        /// <summary>
        /// curCount and compareType are stored exactly as received. This class does no comparison
        /// or count check, so whatever compareType selects is applied by the code that reads it.
        /// </summary>
        private int _curCount = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curCount
        {
            get { return _curCount; }
            set { _curCount = value; }
        }

        private int _compareType = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"compareType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int compareType
        {
            get { return _compareType; }
            set { _compareType = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
