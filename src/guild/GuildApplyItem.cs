/*
 * Describes one guild application as a protobuf-net contract with eight optional fields numbered 1
 * to 8. Strings start empty and numbers start at zero, and a field equal to its default is skipped
 * when serializing. A receiver therefore cannot tell a zero or empty value from an absent one.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name = "GuildApplyItem")]
    [Serializable]
    public class GuildApplyItem : IExtensible
    {
        public GuildApplyItem()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// The identifier is text, unlike roleId, which is a separate integer field under tag 2.
        /// </summary>
        private string _id = string.Empty;

        [ProtoMember(1, IsRequired = false, Name = "id", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        private int _roleId;

        /// <summary>
        /// TwosComplement selects plain varint encoding. A value of 7 costs one byte after the key,
        /// while any negative value takes ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "roleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        
        private string _name = string.Empty;

        [ProtoMember(3, IsRequired = false, Name = "name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        private int _icon;

        [ProtoMember(4, IsRequired = false, Name = "icon", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        
        private int _level;

        [ProtoMember(5, IsRequired = false, Name = "level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        
        private int _iconFrame;

        [ProtoMember(6, IsRequired = false, Name = "iconFrame", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iconFrame
        {
            get { return _iconFrame; }
            set { _iconFrame = value; }
        }
        
        /// <summary>
        /// The application date is carried as an opaque string; nothing here parses or validates
        /// it.
        /// </summary>
        private string _applyDate = string.Empty;

        [ProtoMember(7, IsRequired = false, Name = "applyDate", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string applyDate
        {
            get { return _applyDate; }
            set { _applyDate = value; }
        }
        
        private int _vipLevel;

        [ProtoMember(8, IsRequired = false, Name = "vipLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }
        
         /// <summary>
         /// Backing store for fields this contract does not declare. It is filled only when the
         /// extension object is requested with creation enabled.
         /// </summary>
         private IExtension extensionObject;
    }
}
