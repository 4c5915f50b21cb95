/*
 * Protobuf-net response for the gold-egg activity: a display item, repeated egg entries, a
 * description, a cost item, repeated per-day attribute items, and two integers for remaining
 * hammers and a hammer id, as fields 1 to 7. Repeated fields are read-only lists that
 * deserialization fills, nested items stay null when absent, and scalar fields at their defaults
 * are left out when written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"C1346_GoldEggRespMessage")]
    [global::System.Serializable]
    public partial class C1346_GoldEggRespMessage : IExtensible
    {
        public C1346_GoldEggRespMessage() {}

        private ActiveShowItem _showItem = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"showItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ActiveShowItem showItem
        {
            get { return _showItem; }
            set { _showItem = value; }
        }

        /// <summary>
        /// Entries keep wire order. Protobuf-net appends on read, so deserializing into an object
        /// that is already filled adds to the list instead of replacing it.
        /// </summary>
        private readonly List<GoldEggEggItem> _eggItems = new List<GoldEggEggItem>();

        [global::ProtoBuf.ProtoMember(2, Name=@"eggItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GoldEggEggItem> eggItems
        {
            get { return _eggItems; }
        }

        private string _desc = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        /// <summary>
        /// Null when field 4 is absent, like showItem.
        /// </summary>
        private common.AttriTypeValueItem _costAttrItem = null;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"costAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public common.AttriTypeValueItem costAttrItem
        {
            get { return _costAttrItem; }
            set { _costAttrItem = value; }
        }

        private readonly List<common.AttriTypeValueItem> _dayAttrItems = new List<common.AttriTypeValueItem>();

        /// <summary>
        /// Getter-only and never null; an empty list and a missing field decode the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"dayAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.AttriTypeValueItem> dayAttrItems
        {
            get { return _dayAttrItems; }
        }

        private int _surplusHammerNum = default(int);

        /// <summary>
        /// 0 is the default and is not written, so a zero hammer count and an absent field read the
        /// same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"surplusHammerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int surplusHammerNum
        {
            get { return _surplusHammerNum; }
            set { _surplusHammerNum = value; }
        }

        private int _hammerId = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hammerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hammerId
        {
            get { return _hammerId; }
            set { _hammerId = value; }
        }

        /// <summary>
        /// Keeps unlisted wire fields for re-serialization.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
