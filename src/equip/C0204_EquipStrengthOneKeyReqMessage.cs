/*
 * A protobuf-net contract carrying only a hero id and a position, both as optional varints. An
 * instance with both at zero encodes to no bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace equip
{
    [ProtoContract(Name=@"C0204_EquipStrengthOneKeyReqMessage")]
    [global::System.Serializable]
    public partial class C0204_EquipStrengthOneKeyReqMessage : IExtensible
    {
        public C0204_EquipStrengthOneKeyReqMessage() {}

        /// <summary>
        /// Setting heroId to zero cannot be told apart on the wire from never setting it.
        /// </summary>
        private int _heroId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }

        /// <summary>
        /// Changing DataFormat here from TwosComplement to ZigZag would change the bytes for every
        /// value, breaking decoding by peers that use the current format.
        /// </summary>
        private int _position = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
