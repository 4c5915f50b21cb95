/*
 * Declares a protobuf-net contract with an int status (field 1), a string info (field 2) and a
 * nested HeroLoyaltyItem loyaltyItem (field 3). Each is left off the wire while at its default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace hero
{
    [ProtoContract(Name=@"C0262_HeroLoyaltyQualityUpRespMessage")]
    [global::System.Serializable]
    public partial class C0262_HeroLoyaltyQualityUpRespMessage : IExtensible
    {
        /// <summary>
        /// Runs before any wire data is applied, so the initializers below set the defaults.
        /// </summary>
        public C0262_HeroLoyaltyQualityUpRespMessage() {}

        private int _status = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// info travels as UTF-8 under key 0x12 with a length prefix. "" is skipped, so an absent
        /// field reads back as "".
        /// </summary>
        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Defaults to null. If a message repeats field 3, protobuf merges the copies into one item
        /// rather than keeping only the last.
        /// </summary>
        private HeroLoyaltyItem _loyaltyItem = null;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loyaltyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public HeroLoyaltyItem loyaltyItem
        {
            get { return _loyaltyItem; }
            set { _loyaltyItem = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
