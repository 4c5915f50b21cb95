/*
 * A protobuf-net contract holding a hero id and a repeated list of HeroEquipOnItem entries. Each
 * entry is written as its own tag-2 nested message, in list order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace equip
{
    [ProtoContract(Name=@"C0202_EquipOneKeyOnReqMessage")]
    [global::System.Serializable]
    public partial class C0202_EquipOneKeyOnReqMessage : IExtensible
    {
        public C0202_EquipOneKeyOnReqMessage() {}

        private int _heroId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }

        /// <summary>
        /// Created once and exposed without a setter, so callers fill it with Add. Deserializing
        /// into an existing instance appends to whatever the list already holds.
        /// </summary>
        private readonly List<HeroEquipOnItem> _onItemList = new List<HeroEquipOnItem>();

        [global::ProtoBuf.ProtoMember(2, Name=@"onItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<HeroEquipOnItem> onItemList
        {
            get { return _onItemList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
