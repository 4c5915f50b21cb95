/*
 * Describes one guild quest entry: the member's role id, appearance and name, a quest id, start
 * and finish values as 64-bit integers, and a helped flag. Fields use tags 1 to 9, are optional,
 * and are dropped from the wire while they hold their defaults.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name = "GuildQuestItem")]
    [Serializable]
    public class GuildQuestItem : IExtensible
    {
        public GuildQuestItem()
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
        
        private int _iconFrame;

        [ProtoMember(3, IsRequired = false, Name = "iconFrame", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iconFrame
        {
            get { return _iconFrame; }
            set { _iconFrame = value; }
        }
        
        private int _level;

        [ProtoMember(4, IsRequired = false, Name = "level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        
        private string _name = string.Empty;

        [ProtoMember(5, IsRequired = false, Name = "name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        /// <summary>
        /// questId 0 is the default and is never sent, so it cannot be told apart from a missing
        /// id.
        /// </summary>
        private int _questId;

        [ProtoMember(6, IsRequired = false, Name = "questId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int questId
        {
            get { return _questId; }
            set { _questId = value; }
        }
        
        /// <summary>
        /// Encoded as a 64-bit varint. Values up to 2^35 - 1 fit in five bytes, and each further 7
        /// bits of magnitude adds one byte, up to ten bytes for negative values.
        /// </summary>
        private long _startDate;

        [ProtoMember(7, IsRequired = false, Name = "startDate", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long startDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }
        
        private long _finishDate;

        /// <summary>
        /// finishDate is independent of startDate. No ordering between them is checked here, and
        /// either may be 0, meaning it was not sent.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = "finishDate", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long finishDate
        {
            get { return _finishDate; }
            set { _finishDate = value; }
        }
        
        private bool _helped;

        /// <summary>
        /// helped is false unless the sender set it; false and absent decode identically.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = "helped", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool helped
        {
            get { return _helped; }
            set { _helped = value; }
        }
        
         /// <summary>
         /// Extension store for undeclared fields, created only on request.
         /// </summary>
         private IExtension extensionObject;
    }
}
