/*
 * Carries five optional protobuf integers for one equipment entry: positionId, quality,
 * strengthLevel, strengthExp and star under fields 1 to 5. Every field is omitted when 0. A
 * freshly constructed item therefore encodes to an empty message, and reading zero bytes returns
 * an object with all five values at 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace common
{
    [Serializable, ProtoContract(Name=@"HeroEquipItem")]
    public class HeroEquipItem : IExtensible
    {
        public HeroEquipItem() {}
        
        /// <summary>
        /// Omitted when 0, so a position numbered 0 cannot be told apart from a missing one.
        /// </summary>
        private int _positionId;
        [ProtoMember(1, IsRequired = false, Name=@"positionId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int positionId
        {
            get { return _positionId; }
            set { _positionId = value; }
        }

        private int _quality;
        [ProtoMember(2, IsRequired = false, Name=@"quality", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        /// <summary>
        /// strengthLevel and strengthExp travel as separate fields, and nothing in this class links
        /// their values.
        /// </summary>
        private int _strengthLevel;
        [ProtoMember(3, IsRequired = false, Name=@"strengthLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int strengthLevel
        {
            get { return _strengthLevel; }
            set { _strengthLevel = value; }
        }

        private int _strengthExp;
        [ProtoMember(4, IsRequired = false, Name=@"strengthExp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int strengthExp
        {
            get { return _strengthExp; }
            set { _strengthExp = value; }
        }

        private int _star;
        [ProtoMember(5, IsRequired = false, Name=@"star", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
