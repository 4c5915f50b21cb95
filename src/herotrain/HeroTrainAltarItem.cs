/*
 * Describes one altar as a protobuf-net record under tags 1 to 6: five int values (altar id,
 * state, hero id, role level limit and vip level limit) and an optional nested AttriTypeValueItem.
 * It is the element type of C1900_HeroTrainAltarPanelRespMessage.altarItems.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace herotrain
{
    [ProtoContract(Name=@"HeroTrainAltarItem")]
    [global::System.Serializable]
    public partial class HeroTrainAltarItem : IExtensible
    {
        public HeroTrainAltarItem() {}

        private int _altarId = default(int);

        /// <summary>
        /// Tag 1. The tag, not the property or its Name text, identifies the field on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"altarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int altarId
        {
            get { return _altarId; }
            set { _altarId = value; }
        }

        /// <summary>
        /// state is a bare int with no enum in this type, so its values are whatever the sender
        /// uses. 0 is the default and is omitted.
        /// </summary>
        private int _state = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private int _heroId = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }

        /// <summary>
        /// roleLvLimit and vipLvLimit are plain ints carried as they are; nothing here compares
        /// them to any level.
        /// </summary>
        private int _roleLvLimit = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleLvLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleLvLimit
        {
            get { return _roleLvLimit; }
            set { _roleLvLimit = value; }
        }

        private int _vipLvLimit = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"vipLvLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int vipLvLimit
        {
            get { return _vipLvLimit; }
            set { _vipLvLimit = value; }
        }

        /// <summary>
        /// A nested message under tag 6, written length-delimited. Null is the default and writes
        /// nothing, and a receiver then keeps null, so readers must check for null before use.
        /// </summary>
        private common.AttriTypeValueItem _openCostAttrItem = null;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"openCostAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public common.AttriTypeValueItem openCostAttrItem
        {
            get { return _openCostAttrItem; }
            set { _openCostAttrItem = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
