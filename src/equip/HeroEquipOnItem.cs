/*
 * A protobuf-net contract pairing an equipPosition with an equipId. It is nested singly in one
 * request above and as list elements in another.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace equip
{
    [ProtoContract(Name=@"HeroEquipOnItem")]
    [global::System.Serializable]
    public partial class HeroEquipOnItem : IExtensible
    {
        public HeroEquipOnItem() {}

        /// <summary>
        /// Both fields default to zero and are dropped from the encoding at zero. An entry with
        /// both at zero therefore serializes as an empty nested message, which still appears as a
        /// list element.
        /// </summary>
        private int _equipPosition = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equipPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int equipPosition
        {
            get { return _equipPosition; }
            set { _equipPosition = value; }
        }

        private int _equipId = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int equipId
        {
            get { return _equipId; }
            set { _equipId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
