/*
 * Defines a protobuf-net message with a varint result, a text info and two repeated lists of
 * common.GoodsItem and common.AttriTypeValueItem under tags 1 to 4. The scalars are skipped while
 * at their defaults, and each list is written as one length-delimited entry per element and stays
 * empty when its tag never appears.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace warehouse
{
    [ProtoContract(Name=@"C0154_GoodsUseRespMessage")]
    [global::System.Serializable]
    public partial class C0154_GoodsUseRespMessage : IExtensible
    {
        public C0154_GoodsUseRespMessage() {}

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
        /// Get-only and created up front, so decoding appends to this list, a reused instance adds
        /// to its old entries, and callers fill it with Add rather than assignment.
        /// </summary>
        private readonly List<common.GoodsItem> _goodsList = new List<common.GoodsItem>();

        [global::ProtoBuf.ProtoMember(3, Name=@"goodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.GoodsItem> goodsList
        {
            get { return _goodsList; }
        }

        /// <summary>
        /// Filled the same way as goodsList; the two lists are independent, and nothing here pairs
        /// their elements by position.
        /// </summary>
        private readonly List<common.AttriTypeValueItem> _attrList = new List<common.AttriTypeValueItem>();

        [global::ProtoBuf.ProtoMember(4, Name=@"attrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.AttriTypeValueItem> attrList
        {
            get { return _attrList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
