/*
 * Describes one guild member for member lists: identity and appearance, a duty value, worship
 * limits and counts, last login text, a dkp score and VIP level. Tags run from 1 to 14 without
 * gaps. All fields are optional scalars or strings and are left off the wire while they equal
 * their defaults.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name = "GuildMemberItem")]
    [Serializable]
    public class GuildMemberItem : IExtensible
    {
        public GuildMemberItem()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        private int _roleId;

        [ProtoMember(1, IsRequired = false, Name = "roleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        
        private int _icon;

        [ProtoMember(2, IsRequired = false, Name = "icon", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        
        private string _name = string.Empty;

        [ProtoMember(3, IsRequired = false, Name = "name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        /// <summary>
        /// Duty is a raw integer whose meanings are decided outside this class; zero is both the
        /// default and a value that is never sent.
        /// </summary>
        private int _duty;

        [ProtoMember(4, IsRequired = false, Name = "duty", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int duty
        {
            get { return _duty; }
            set { _duty = value; }
        }
        
        private int _level;

        [ProtoMember(5, IsRequired = false, Name = "level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        
        private bool _canWorship;

        /// <summary>
        /// canWorship is stored independently of the worship counters below; nothing here derives
        /// it from curWorshipNum and worshipMax.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = "canWorship", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool canWorship
        {
            get { return _canWorship; }
            set { _canWorship = value; }
        }

        private int _iconFrame;

        [ProtoMember(7, IsRequired = false, Name = "iconFrame", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iconFrame
        {
            get { return _iconFrame; }
            set { _iconFrame = value; }
        }
        
        private int _beWosrshipMax;

        /// <summary>
        /// Binary encoding uses only tag 8. The Name string matters for schema generation, so
        /// changing it alters any generated schema without changing the bytes.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = "beWosrshipMax", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int beWosrshipMax
        {
            get { return _beWosrshipMax; }
            set { _beWosrshipMax = value; }
        }
        
        private int _worshipMax;

        [ProtoMember(9, IsRequired = false, Name = "worshipMax", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int worshipMax
        {
            get { return _worshipMax; }
            set { _worshipMax = value; }
        }
        
        private int _curWorshipNum;

        /// <summary>
        /// curWorshipNum pairs with worshipMax, and curBeWorshipNum pairs with beWosrshipMax, but
        /// this class enforces no bound between a count and its maximum.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = "curWorshipNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curWorshipNum
        {
            get { return _curWorshipNum; }
            set { _curWorshipNum = value; }
        }
        
        private int _curBeWorshipNum;

        [ProtoMember(11, IsRequired = false, Name = "curBeWorshipNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curBeWorshipNum
        {
            get { return _curBeWorshipNum; }
            set { _curBeWorshipNum = value; }
        }

        /// <summary>
        /// Login time is text, not a number, and is passed through unchanged.
        /// </summary>
        private string _lastLoginTime = string.Empty;

        [ProtoMember(12, IsRequired = false, Name = "lastLoginTime", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string lastLoginTime
        {
            get { return _lastLoginTime; }
            set { _lastLoginTime = value; }
        }
        
        private int _dkp;

        /// <summary>
        /// dkp uses varint encoding, so a value such as 1000 takes two bytes (0xE8 0x07) after the
        /// one-byte key 0x68.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name = "dkp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dkp
        {
            get { return _dkp; }
            set { _dkp = value; }
        }
        
        private int _vipLevel;

        [ProtoMember(14, IsRequired = false, Name = "vipLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }

        
         /// <summary>
         /// Keeps fields this contract does not declare, so they are preserved when the object is
         /// serialized again.
         /// </summary>
         private IExtension extensionObject;
    }
}
