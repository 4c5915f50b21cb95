/*
 * Encodes one round entry as four optional integers: attackHeroId, targetHeroId, skillId and rand.
 * Each has its own field number and is omitted when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace common
{
    [Serializable, ProtoContract(Name=@"BattleVideoRoundItem")]
    public class BattleVideoRoundItem : IExtensible
    {
        public BattleVideoRoundItem() {}
        
        private int _attackHeroId;
        [ProtoMember(1, IsRequired = false, Name=@"attackHeroId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int attackHeroId
        {
            get { return _attackHeroId; }
            set { _attackHeroId = value; }
        }

        private int _targetHeroId;
        [ProtoMember(2, IsRequired = false, Name=@"targetHeroId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int targetHeroId
        {
            get { return _targetHeroId; }
            set { _targetHeroId = value; }
        }

        private int _skillId;
        [ProtoMember(3, IsRequired = false, Name=@"skillId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int skillId
        {
            get { return _skillId; }
            set { _skillId = value; }
        }

        /// <summary>
        /// Sent as a TwosComplement varint like the other fields, so a value such as 5 costs one
        /// byte after the tag, but any negative value costs ten.
        /// </summary>
        private int _rand;
        [ProtoMember(4, IsRequired = false, Name=@"rand", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rand
        {
            get { return _rand; }
            set { _rand = value; }
        }

        /// <summary>
        /// Holds fields unknown to this contract so that they are written back when the same round
        /// object is encoded again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
