/*
 * Declares a protobuf-net contract carrying one int, heroId, as varint field 1, with an extension
 * slot that keeps unknown fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace hero
{
    [ProtoContract(Name=@"C0262_HeroLoyaltyQualityUpReqMessage")]
    [global::System.Serializable]
    public partial class C0262_HeroLoyaltyQualityUpReqMessage : IExtensible
    {
        public C0262_HeroLoyaltyQualityUpReqMessage() {}

        /// <summary>
        /// Starts at 0, the declared default, so an unset heroId adds no bytes. A set one adds key
        /// 0x08 and the varint value.
        /// </summary>
        private int _heroId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
