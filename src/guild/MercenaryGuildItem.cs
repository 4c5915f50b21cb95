/*
 * Describes a hero offered for hire inside the guild: hero identifiers, star, quality, level and
 * combat values, the owning role's id and name, a hire cost, a hire flag and a text note. Tags 1
 * to 11 are contiguous, and every field is optional and omitted while it equals its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name = "MercenaryGuildItem")]
    [Serializable]
    public class MercenaryGuildItem : IExtensible
    {
        public MercenaryGuildItem()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// heroId and heroTid are two separate integers under tags 1 and 2; this class keeps no
        /// link between them.
        /// </summary>
        private int _heroId;

        [ProtoMember(1, IsRequired = false, Name = "heroId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }
        
        private int _heroTid;

        [ProtoMember(2, IsRequired = false, Name = "heroTid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int heroTid
        {
            get { return _heroTid; }
            set { _heroTid = value; }
        }
        
        private int _star;

        [ProtoMember(3, IsRequired = false, Name = "star", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }

        private int _quality;

        [ProtoMember(4, IsRequired = false, Name = "quality", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        
        private int _level;

        [ProtoMember(5, IsRequired = false, Name = "level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        
        /// <summary>
        /// roleId and roleName are sent separately and can disagree; nothing here ties the name to
        /// the id.
        /// </summary>
        private int _roleId;

        [ProtoMember(6, IsRequired = false, Name = "roleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        
        private string _roleName = string.Empty;

        [ProtoMember(7, IsRequired = false, Name = "roleName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }
        
        /// <summary>
        /// The hire cost is a signed 32-bit varint. A value of 0 is omitted, and a negative cost
        /// would be written as ten bytes.
        /// </summary>
        private int _hireGameMoney;

        [ProtoMember(8, IsRequired = false, Name = "hireGameMoney", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hireGameMoney
        {
            get { return _hireGameMoney; }
            set { _hireGameMoney = value; }
        }
        
        private bool _hire;

        /// <summary>
        /// hire and hireNotInfo are independent fields; the text is carried whether or not the flag
        /// is set.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = "hire", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool hire
        {
            get { return _hire; }
            set { _hire = value; }
        }
        
        private string _hireNotInfo = string.Empty;

        /// <summary>
        /// Starts empty, so an unset note reads back as an empty string rather than null.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = "hireNotInfo", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string hireNotInfo
        {
            get { return _hireNotInfo; }
            set { _hireNotInfo = value; }
        }
        
        private int _combat;

        /// <summary>
        /// combat has the highest tag here, 11, and its key 0x58 still fits in one byte.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = "combat", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int combat
        {
            get { return _combat; }
            set { _combat = value; }
        }
        
        /// <summary>
        /// Collects fields this contract does not declare so they survive a decode and re-encode.
        /// </summary>
        private IExtension extensionObject;
    }
}
