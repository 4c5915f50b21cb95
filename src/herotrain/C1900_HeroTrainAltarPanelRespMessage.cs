/*
 * Returns a result code, info text and a list of HeroTrainAltarItem records under tags 1 to 3 as a
 * protobuf-net message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace herotrain
{
    [ProtoContract(Name=@"C1900_HeroTrainAltarPanelRespMessage")]
    [global::System.Serializable]
    public partial class C1900_HeroTrainAltarPanelRespMessage : IExtensible
    {
        public C1900_HeroTrainAltarPanelRespMessage() {}

        /// <summary>
        /// A result of 0 is the default, so it is omitted on write and read back from the initial
        /// value.
        /// </summary>
        private int _result = default(int);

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

        /// <summary>
        /// Each altar is written as its own tag 3 entry, in list order. With no altars nothing is
        /// written, and the receiver gets an empty list, not null, because the list is created with
        /// the object.
        /// </summary>
        private readonly List<HeroTrainAltarItem> _altarItems = new List<HeroTrainAltarItem>();

        [global::ProtoBuf.ProtoMember(3, Name=@"altarItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<HeroTrainAltarItem> altarItems
        {
            get { return _altarItems; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
