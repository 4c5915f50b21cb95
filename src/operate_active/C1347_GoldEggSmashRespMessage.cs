/*
 * Protobuf-net response for a gold-egg smash: an integer result, an info string, repeated
 * attribute items, repeated goods items, repeated egg entries and a hit count, as fields 1 to 6.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"C1347_GoldEggSmashRespMessage")]
    [global::System.Serializable]
    public partial class C1347_GoldEggSmashRespMessage : IExtensible
    {
        public C1347_GoldEggSmashRespMessage() {}

        private int _result = default(int);

        /// <summary>
        /// Default 0 is not written, so a result of 0 arrives as an absent field and reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private readonly List<common.AttriTypeValueItem> _attrItems = new List<common.AttriTypeValueItem>();

        /// <summary>
        /// attrItems, goodsItems and eggItems are each getter-only and never null. Each entry is
        /// its own length-prefixed record appended in order, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.AttriTypeValueItem> attrItems
        {
            get { return _attrItems; }
        }

        private readonly List<common.GoodsItem> _goodsItems = new List<common.GoodsItem>();

        [global::ProtoBuf.ProtoMember(4, Name=@"goodsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.GoodsItem> goodsItems
        {
            get { return _goodsItems; }
        }

        private readonly List<GoldEggEggItem> _eggItems = new List<GoldEggEggItem>();

        [global::ProtoBuf.ProtoMember(5, Name=@"eggItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GoldEggEggItem> eggItems
        {
            get { return _eggItems; }
        }

        private int _hitTimes = default(int);

        /// <summary>
        /// Optional varint at field 6; a zero count is omitted on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hitTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hitTimes
        {
            get { return _hitTimes; }
            set { _hitTimes = value; }
        }

        /// <summary>
        /// Unknown wire fields are held here and written back out.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
