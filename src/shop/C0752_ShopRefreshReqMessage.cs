/*
 * Carries one optional int, type, at tag 1. When type is 0 nothing is written, so the encoded
 * message is empty unless unknown fields were kept from a previous read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace shop
{
    [ProtoContract(Name=@"C0752_ShopRefreshReqMessage")]
    [global::System.Serializable]
    public partial class C0752_ShopRefreshReqMessage : IExtensible
    {
        public C0752_ShopRefreshReqMessage() {}

        private int _type = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
