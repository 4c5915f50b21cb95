/*
 * Pairs an optional nested common.DrawCardInfoItem at tag 1 with an optional int attrType at tag
 * 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace shop
{
    [ProtoContract(Name=@"C0753_ShopDrawInfoRespMessage")]
    [global::System.Serializable]
    public partial class C0753_ShopDrawInfoRespMessage : IExtensible
    {
        public C0753_ShopDrawInfoRespMessage() {}

        /// <summary>
        /// Null until it is set or until tag 1 is decoded. A null cardInfo is not written, so
        /// callers reading this message must check it before use.
        /// </summary>
        private common.DrawCardInfoItem _cardInfo = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cardInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public common.DrawCardInfoItem cardInfo
        {
            get { return _cardInfo; }
            set { _cardInfo = value; }
        }

        private int _attrType = default(int);

        /// <summary>
        /// An attrType of 0 is omitted on write and reads back as 0, the same as an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attrType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attrType
        {
            get { return _attrType; }
            set { _attrType = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
