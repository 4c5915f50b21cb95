/*
 * A protobuf-net contract naming a hero and an integer position, plus a repeated list of
 * common.GoodsItem messages under tag 3. The two scalars are optional varints, and the list is
 * sent as one tag-3 entry per element.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace equip
{
    [ProtoContract(Name=@"C0203_EquipStrengthReqMessage")]
    [global::System.Serializable]
    public partial class C0203_EquipStrengthReqMessage : IExtensible
    {
        public C0203_EquipStrengthReqMessage() {}

        private int _heroId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }

        /// <summary>
        /// A position of zero equals the default and is therefore not written. A reader still sees
        /// zero, so the value survives a round trip.
        /// </summary>
        private int _position = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// A read-only reference that is filled with Add. An empty list adds nothing to the
        /// encoding.
        /// </summary>
        private readonly List<common.GoodsItem> _goodsItemList = new List<common.GoodsItem>();

        [global::ProtoBuf.ProtoMember(3, Name=@"goodsItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.GoodsItem> goodsItemList
        {
            get { return _goodsItemList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
