/*
 * Protobuf-net contract pairing a repeated list of common.BattleRecordItem at tag 1 with an
 * eventType int at tag 2. The list is created once and exposed only through its getter, so callers
 * add items to it rather than assign a new list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0553_ArenaBattleRecordRespMessage")]
    [global::System.Serializable]
    public partial class C0553_ArenaBattleRecordRespMessage : IExtensible
    {
        public C0553_ArenaBattleRecordRespMessage() {}

        private readonly List<common.BattleRecordItem> _battleRecordItems = new List<common.BattleRecordItem>();

        [global::ProtoBuf.ProtoMember(1, Name=@"battleRecordItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.BattleRecordItem> battleRecordItems
        {
            get { return _battleRecordItems; }
        }

        private int _eventType = default(int);

        /// <summary>
        /// Omitted from output when 0 because of the DefaultValue attribute, and a reader then sees
        /// 0 as well.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
