/*
 * Protobuf contract for one battle challenge: a battle id and type, the ids of the heroes taking
 * part, and an optional MercenaryItem nested as a sub-message under tag 4.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace common
{
    [ProtoContract(Name=@"BattleDareItem")]
    [global::System.Serializable]
    public partial class BattleDareItem : IExtensible
    {
        public BattleDareItem() {}

        private int _battleId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int battleId
        {
            get { return _battleId; }
            set { _battleId = value; }
        }

        /// <summary>
        /// The list has no setter; the serializer fills it through the getter, appending each
        /// repeated tag-2 entry in wire order, so callers add heroes with heroIds.Add rather than
        /// replacing the list.
        /// </summary>
        private readonly List<int> _heroIds = new List<int>();

        [global::ProtoBuf.ProtoMember(2, Name=@"heroIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> heroIds
        {
            get { return _heroIds; }
        }

        private int _battleType = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int battleType
        {
            get { return _battleType; }
            set { _battleType = value; }
        }

        /// <summary>
        /// Null means no mercenary: a null value is not written, and reading a message without tag
        /// 4 leaves it null, so readers must check before use.
        /// </summary>
        private MercenaryItem _mercenaryItem = null;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mercenaryItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public MercenaryItem mercenaryItem
        {
            get { return _mercenaryItem; }
            set { _mercenaryItem = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
