/*
 * Describes one map event record as a protobuf-net message with ten fields at tags 1 to 10, mixing
 * ints, floats, a long, a nested role record and a list of attribute items. The MapFogAutoOpen and
 * MapEventUpdate replies carry lists of it. Every scalar defaults to zero and is omitted while it
 * stays at zero, so a record with only eventId set encodes to just that field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace fog
{
    [ProtoContract(Name=@"MapEventItem")]
    [global::System.Serializable]
    public partial class MapEventItem : IExtensible
    {
        public MapEventItem() {}

        private int _eventId = default(int);

        /// <summary>
        /// A reader sees 0 here both when 0 was sent and when tag 1 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int eventId
        {
            get { return _eventId; }
            set { _eventId = value; }
        }

        private int _state = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private float _lootCd = default(float);

        /// <summary>
        /// The three floats at tags 3 to 5 use FixedSize, so each non-zero value costs a one-byte
        /// tag plus four bytes. For example, a lootCd of 1.5f adds five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lootCd", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float lootCd
        {
            get { return _lootCd; }
            set { _lootCd = value; }
        }

        private float _refreshCd = default(float);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"refreshCd", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float refreshCd
        {
            get { return _refreshCd; }
            set { _refreshCd = value; }
        }

        private float _output = default(float);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"output", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float output
        {
            get { return _output; }
            set { _output = value; }
        }

        private long _randShopSurplusTime = default(long);

        /// <summary>
        /// A long encoded as a varint: 60 fits in one byte, 100000 in three, and any negative value
        /// in ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"randShopSurplusTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long randShopSurplusTime
        {
            get { return _randShopSurplusTime; }
            set { _randShopSurplusTime = value; }
        }

        private common.RoleBaseInfoItem _ownerItem = null;

        /// <summary>
        /// A nested common.RoleBaseInfoItem written as a sub-message. It stays null when tag 7 is
        /// absent, so callers must check it before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ownerItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public common.RoleBaseInfoItem ownerItem
        {
            get { return _ownerItem; }
            set { _ownerItem = value; }
        }

        private int _lootCost = default(int);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lootCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int lootCost
        {
            get { return _lootCost; }
            set { _lootCost = value; }
        }

        /// <summary>
        /// A get-only list that starts empty rather than null. Each element is written under tag 9
        /// as its own sub-message, and reading into a reused instance adds to what the list already
        /// holds.
        /// </summary>
        private readonly List<common.AttriTypeValueItem> _lootAttrItems = new List<common.AttriTypeValueItem>();

        [global::ProtoBuf.ProtoMember(9, Name=@"lootAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.AttriTypeValueItem> lootAttrItems
        {
            get { return _lootAttrItems; }
        }

        private int _type = default(int);

        /// <summary>
        /// Any new field needs an unused tag number. Reusing a tag would make readers built against
        /// different layouts misread it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Holds unknown fields read from the wire so they are written back unchanged.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
