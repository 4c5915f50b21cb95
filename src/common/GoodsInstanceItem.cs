/*
 * Protobuf contract for one owned goods instance: a string instance id, the numeric goods id,
 * several int counters and a repeated list of GlyphsAttriItem sub-messages. Tags 1 to 7 fix the
 * wire layout, so changing a number breaks compatibility with existing data; the list under tag 5
 * is written as one length-delimited entry per element.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace common
{
    [ProtoContract(Name=@"GoodsInstanceItem")]
    [global::System.Serializable]
    public partial class GoodsInstanceItem : IExtensible
    {
        public GoodsInstanceItem() {}

        /// <summary>
        /// String instance id, separate from the int goodsId under tag 2; starts empty so the
        /// getter does not return null before it is set.
        /// </summary>
        private string _id = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _goodsId = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        private int _strengLevel = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strengLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int strengLevel
        {
            get { return _strengLevel; }
            set { _strengLevel = value; }
        }

        /// <summary>
        /// Scalar fields equal to zero are not written, so a zero tradeNum and a missing one look
        /// the same to a reader.
        /// </summary>
        private int _tradeNum = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tradeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int tradeNum
        {
            get { return _tradeNum; }
            set { _tradeNum = value; }
        }

        /// <summary>
        /// Getter-only list: the serializer adds each decoded GlyphsAttriItem into this existing
        /// instance, and callers fill it with Add or Clear rather than assignment. Deserializing
        /// into an object that already has entries appends to them.
        /// </summary>
        private readonly List<GlyphsAttriItem> _glyphsAttriList = new List<GlyphsAttriItem>();

        [global::ProtoBuf.ProtoMember(5, Name=@"glyphsAttriList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GlyphsAttriItem> glyphsAttriList
        {
            get { return _glyphsAttriList; }
        }

        private int _curNum = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curNum
        {
            get { return _curNum; }
            set { _curNum = value; }
        }

        /// <summary>
        /// Only a stored number; nothing in the class compares it with strengLevel.
        /// </summary>
        private int _strengthMaxNum = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strengthMaxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int strengthMaxNum
        {
            get { return _strengthMaxNum; }
            set { _strengthMaxNum = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
