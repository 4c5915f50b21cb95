/*
 * Carries a result and info pair at tags 1 and 2, a nextRefresh string and three forceRefresh ints
 * at tags 3 to 6, and a repeated ShopGoodsItem list at tag 7. The fields resemble those of
 * C0750_ShopDetailRespMessage but sit at different tag numbers; for example, goodsList is tag 7
 * here and tag 9 there. Decoding one type's bytes as the other would put values in the wrong
 * properties.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace shop
{
    [ProtoContract(Name=@"C0752_ShopRefreshRespMessage")]
    [global::System.Serializable]
    public partial class C0752_ShopRefreshRespMessage : IExtensible
    {
        public C0752_ShopRefreshRespMessage() {}

        /// <summary>
        /// result is optional like every scalar here, so a result of 0 is not written and reads
        /// back as 0.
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
        /// nextRefresh is plain text at tag 3, and an empty string is omitted.
        /// </summary>
        private string _nextRefresh = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nextRefresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string nextRefresh
        {
            get { return _nextRefresh; }
            set { _nextRefresh = value; }
        }

        /// <summary>
        /// Each forceRefresh value is independent and unchecked, and a zero in any of them drops
        /// that tag from the output. For example, forceRefreshCost 30 with forceRefreshTimes 0
        /// writes tag 5 but not tag 6.
        /// </summary>
        private int _forceRefreshCostAttr = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"forceRefreshCostAttr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int forceRefreshCostAttr
        {
            get { return _forceRefreshCostAttr; }
            set { _forceRefreshCostAttr = value; }
        }

        private int _forceRefreshCost = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"forceRefreshCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int forceRefreshCost
        {
            get { return _forceRefreshCost; }
            set { _forceRefreshCost = value; }
        }

        private int _forceRefreshTimes = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"forceRefreshTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int forceRefreshTimes
        {
            get { return _forceRefreshTimes; }
            set { _forceRefreshTimes = value; }
        }

        /// <summary>
        /// An owned, never-null list filled by Add or by decoding, which appends entries in the
        /// order they appear on the wire. An empty list adds no bytes.
        /// </summary>
        private readonly List<ShopGoodsItem> _goodsList = new List<ShopGoodsItem>();

        [global::ProtoBuf.ProtoMember(7, Name=@"goodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ShopGoodsItem> goodsList
        {
            get { return _goodsList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
