/*
 * Defines a protobuf-net message with one repeated integer list, goodsIdList, under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace warehouse
{
    [ProtoContract(Name=@"C0153_GoodsOneKeySellReqMessage")]
    [global::System.Serializable]
    public partial class C0153_GoodsOneKeySellReqMessage : IExtensible
    {
        public C0153_GoodsOneKeySellReqMessage() {}

        /// <summary>
        /// Get-only and readonly, so callers add ids to this list rather than assign a new one;
        /// decoding appends to it, duplicates are kept as sent, and an empty list writes nothing.
        /// </summary>
        private readonly List<int> _goodsIdList = new List<int>();

        [global::ProtoBuf.ProtoMember(1, Name=@"goodsIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> goodsIdList
        {
            get { return _goodsIdList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
