/*
 * Protobuf-net response describing the luck wheel: free-spin cooldown, remaining free spins,
 * refresh cost, a canRefresh integer, repeated gain items, a score, a goods id, an attribute type,
 * two attribute values and a display item, as fields 1 to 11. Every integer is optional with
 * default 0 and encoded as a varint, so zeros are left out of the wire data. The list is read-only
 * and filled on read, and the display item stays null when absent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"C1348_LuckWheelDetailRespMessage")]
    [global::System.Serializable]
    public partial class C1348_LuckWheelDetailRespMessage : IExtensible
    {
        public C1348_LuckWheelDetailRespMessage() {}

        private int _freeCdTime = default(int);

        /// <summary>
        /// Tag and value: field 1 with varint type gives a one-byte tag of 8; a value of 90 then
        /// adds one byte, and 300 adds two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"freeCdTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int freeCdTime
        {
            get { return _freeCdTime; }
            set { _freeCdTime = value; }
        }

        private int _surplusFreeNum = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"surplusFreeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int surplusFreeNum
        {
            get { return _surplusFreeNum; }
            set { _surplusFreeNum = value; }
        }

        private int _refreshCost = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"refreshCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int refreshCost
        {
            get { return _refreshCost; }
            set { _refreshCost = value; }
        }

        private readonly List<LuckWheelGainItem> _gainItems = new List<LuckWheelGainItem>();

        /// <summary>
        /// Field 4 has no setter. Each gain entry arrives as a separate length-prefixed record and
        /// is appended in order; with no entries the list is empty, never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"gainItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<LuckWheelGainItem> gainItems
        {
            get { return _gainItems; }
        }

        private int _canRefresh = default(int);

        /// <summary>
        /// An integer at field 5, not a bool; any non-zero value is written as is, and 0 is
        /// omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"canRefresh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int canRefresh
        {
            get { return _canRefresh; }
            set { _canRefresh = value; }
        }

        private int _score = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }

        private int _goodsId = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        private int _attrType = default(int);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"attrType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attrType
        {
            get { return _attrType; }
            set { _attrType = value; }
        }

        private int _tenAttrValue = default(int);

        /// <summary>
        /// tenAttrValue and oneAttrValue are separate fields 9 and 10, and nothing here ties one to
        /// the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"tenAttrValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int tenAttrValue
        {
            get { return _tenAttrValue; }
            set { _tenAttrValue = value; }
        }

        private int _oneAttrValue = default(int);

        /// <summary>
        /// Field numbers up to 15 still fit a one-byte tag, so field 10 costs no more than field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"oneAttrValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int oneAttrValue
        {
            get { return _oneAttrValue; }
            set { _oneAttrValue = value; }
        }

        private ActiveShowItem _showItem = null;

        /// <summary>
        /// Field 11 is a nested message. It is null when absent, and writing the message with it
        /// null leaves the field out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"showItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ActiveShowItem showItem
        {
            get { return _showItem; }
            set { _showItem = value; }
        }

        /// <summary>
        /// Unknown fields read from the wire are kept here and written back when the message is
        /// serialized again.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
