/*
 * Carries three optional ints, type, index and goodsId, at tags 1 to 3. Each is written as a
 * varint and omitted when it is 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace shop
{
    [ProtoContract(Name=@"C0751_ShopBuyReqMessage")]
    [global::System.Serializable]
    public partial class C0751_ShopBuyReqMessage : IExtensible
    {
        public C0751_ShopBuyReqMessage() {}

        private int _type = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// An index of 0 cannot be told apart on the wire from an unset index, since both leave tag
        /// 2 out. A receiver that treats 0 as a valid position gets 0 either way.
        /// </summary>
        private int _index = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// goodsId is sent alongside index, and nothing here checks that they agree. For example,
        /// type 1, index 2 and goodsId 0 write only tags 1 and 2.
        /// </summary>
        private int _goodsId = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
