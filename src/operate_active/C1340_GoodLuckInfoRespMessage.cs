/*
 * Protobuf-net response for the good-luck activity: a display item, three attribute-value items, a
 * repeated list of gain entries and a doneAll integer, as fields 1 to 6.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"C1340_GoodLuckInfoRespMessage")]
    [global::System.Serializable]
    public partial class C1340_GoodLuckInfoRespMessage : IExtensible
    {
        public C1340_GoodLuckInfoRespMessage() {}

        /// <summary>
        /// Nested messages start as null and stay null when the field is absent from the data, so
        /// readers must check before use.
        /// </summary>
        private ActiveShowItem _showItem = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"showItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ActiveShowItem showItem
        {
            get { return _showItem; }
            set { _showItem = value; }
        }

        /// <summary>
        /// costAttrItem, preAttrItem and disAttrItem share one type and differ only by field number
        /// (2, 3 and 4). Changing a number here would read the sender's value into the wrong
        /// property.
        /// </summary>
        private common.AttriTypeValueItem _costAttrItem = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"costAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public common.AttriTypeValueItem costAttrItem
        {
            get { return _costAttrItem; }
            set { _costAttrItem = value; }
        }

        private common.AttriTypeValueItem _preAttrItem = null;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"preAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public common.AttriTypeValueItem preAttrItem
        {
            get { return _preAttrItem; }
            set { _preAttrItem = value; }
        }

        private common.AttriTypeValueItem _disAttrItem = null;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"disAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public common.AttriTypeValueItem disAttrItem
        {
            get { return _disAttrItem; }
            set { _disAttrItem = value; }
        }

        /// <summary>
        /// Repeated field 5 has no setter. The deserializer appends to this list, which is never
        /// null and is only empty when no entries arrive; an empty list writes nothing.
        /// </summary>
        private readonly List<GoodLuckGainInfoItem> _gainInfoItems = new List<GoodLuckGainInfoItem>();

        [global::ProtoBuf.ProtoMember(5, Name=@"gainInfoItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GoodLuckGainInfoItem> gainInfoItems
        {
            get { return _gainInfoItems; }
        }

        private int _doneAll = default(int);

        /// <summary>
        /// An integer, not a bool, at field 6; 0 is the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"doneAll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int doneAll
        {
            get { return _doneAll; }
            set { _doneAll = value; }
        }

        /// <summary>
        /// Unknown fields from the wire are kept here and written back when the message is
        /// serialized again.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
