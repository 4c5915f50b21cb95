/*
 * Protobuf-net message pairing a skillId with its level, and used as the element type of
 * HeroInfoItem.skillItems.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace common
{
    [Serializable, ProtoContract(Name = @"HeroSkillItem")]
    public class HeroSkillItem : IExtensible
    {
        public HeroSkillItem() { }

        /// <summary>
        /// skillId is optional with default 0. A skill written with id 0 carries no tag-1 entry,
        /// and the reader supplies 0.
        /// </summary>
        private int _skillId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"skillId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int skillId
        {
            get { return _skillId; }
            set { _skillId = value; }
        }
        private int _level = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
