/*
 * Describes one guild as seen in listings: identity, notice, membership counts, the master's
 * details, two flags and a level. The tag numbers are not contiguous: 5, 9, 17 and 18 have no
 * property, so a value arriving under one of those tags is not mapped to any member and ends up in
 * the extension store. Every field is optional and is skipped while it equals its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name = "GuildItem")]
    [Serializable]
    public class GuildItem : IExtensible
    {
        public GuildItem()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// The guild identifier is a string, whereas the master is referenced by the integer
        /// masterId.
        /// </summary>
        private string _gid = string.Empty;

        [ProtoMember(1, IsRequired = false, Name = "gid", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string gid
        {
            get { return _gid; }
            set { _gid = value; }
        }
        
        private string _name = string.Empty;

        [ProtoMember(2, IsRequired = false, Name = "name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        private int _icon;

        [ProtoMember(3, IsRequired = false, Name = "icon", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        
        private string _notice = string.Empty;

        [ProtoMember(4, IsRequired = false, Name = "notice", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string notice
        {
            get { return _notice; }
            set { _notice = value; }
        }

        private int _levelLimit;

        /// <summary>
        /// Fields are identified on the wire by tag, not by property name. This member can be
        /// renamed freely, but tag 6 must stay as the sender numbers it.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = "levelLimit", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int levelLimit
        {
            get { return _levelLimit; }
            set { _levelLimit = value; }
        }

        private int _currentMember;

        /// <summary>
        /// currentMember and maxMember are independent values; nothing here checks that the current
        /// count stays at or below the maximum.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = "currentMember", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int currentMember
        {
            get { return _currentMember; }
            set { _currentMember = value; }
        }
        
        private int _maxMember;

        [ProtoMember(8, IsRequired = false, Name = "maxMember", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int maxMember
        {
            get { return _maxMember; }
            set { _maxMember = value; }
        }
        
        private int _masterId;

        [ProtoMember(10, IsRequired = false, Name = "masterId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int masterId
        {
            get { return _masterId; }
            set { _masterId = value; }
        }
        
        private string _masterName = string.Empty;

        [ProtoMember(11, IsRequired = false, Name = "masterName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string masterName
        {
            get { return _masterName; }
            set { _masterName = value; }
        }
        
        private int _masterIcon;

        [ProtoMember(12, IsRequired = false, Name = "masterIcon", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int masterIcon
        {
            get { return _masterIcon; }
            set { _masterIcon = value; }
        }

        private int _masterVip;

        [ProtoMember(13, IsRequired = false, Name = "masterVip", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int masterVip
        {
            get { return _masterVip; }
            set { _masterVip = value; }
        }

        private int _masterLevel;

        [ProtoMember(14, IsRequired = false, Name = "masterLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int masterLevel
        {
            get { return _masterLevel; }
            set { _masterLevel = value; }
        }
        
        private bool _applied;

        /// <summary>
        /// A bool is written as a one-byte varint. False matches the default and is left out, and
        /// true under tag 15 encodes as 0x78 0x01.
        /// </summary>
        [ProtoMember(15, IsRequired = false, Name = "applied", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool applied
        {
            get { return _applied; }
            set { _applied = value; }
        }

        private bool _checkable;

        /// <summary>
        /// Tag 16 is the first tag in this class whose key no longer fits in one byte. (16 &lt;&lt;
        /// 3) = 128 becomes the varint 0x80 0x01, so a true value costs three bytes.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name = "checkable", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool checkable
        {
            get { return _checkable; }
            set { _checkable = value; }
        }
        
        private int _level;

        /// <summary>
        /// Level sits at tag 19, whose key is 152, encoded as 0x98 0x01; a level of 0 is not sent
        /// at all.
        /// </summary>
        [ProtoMember(19, IsRequired = false, Name = "level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        
         /// <summary>
         /// Holds the unknown fields, including anything sent under the unused tags, so serializing
         /// this object again writes them back.
         /// </summary>
         private IExtension extensionObject;
    }
}
