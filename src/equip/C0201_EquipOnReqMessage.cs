using System;
using System.Collections.Generic;
using ProtoBuf;

namespace equip
{
    [ProtoContract(Name=@"C0201_EquipOnReqMessage")]
    [global::System.Serializable]
    public partial class C0201_EquipOnReqMessage : IExtensible
    {
        /// <summary>
        /// A protobuf-net contract pairing a hero id with one HeroEquipOnItem, which is encoded as
        /// a nested length-delimited message under tag 2.
        /// </summary>
        public C0201_EquipOnReqMessage() {}

        private int _heroId = default(int);

        /// <summary>
        /// Zero is the default, so a heroId of zero is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }

        /// <summary>
        /// Null by default and then omitted when writing. After reading a message without tag 2 it
        /// stays null, so callers must check it before reading its equipPosition or equipId.
        /// </summary>
        private HeroEquipOnItem _onItem = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"onItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public HeroEquipOnItem onItem
        {
            get { return _onItem; }
            set { _onItem = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
