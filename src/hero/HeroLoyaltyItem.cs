/*
 * Holds four integer values for one hero (id, level, exp and quality) as a protobuf-net record
 * type under tags 1 to 4.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace hero
{
    [ProtoContract(Name=@"HeroLoyaltyItem")]
    [global::System.Serializable]
    public partial class HeroLoyaltyItem : IExtensible
    {
        public HeroLoyaltyItem() {}

        /// <summary>
        /// Each field starts at 0 to match its DefaultValue attribute. A property still equal to 0
        /// is left off the wire, and an absent tag leaves the field at this initial 0, so the
        /// initializer and the attribute must stay equal.
        /// </summary>
        private int _heroId = default(int);

        /// <summary>
        /// TwosComplement writes a plain varint: 1 takes one byte, 300 takes two, and any negative
        /// value such as -1 takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }

        private int _level = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private int _exp = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        private int _quality = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
