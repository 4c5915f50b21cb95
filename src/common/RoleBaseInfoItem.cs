/*
 * Carries a role's basic profile as seven optional protobuf fields: roleId, roleName, roleLevel,
 * robot, icon, iconFrame and guildName. Strings start as "" and integers as 0, and a value equal
 * to its default is left out of the stream. A role with no guild therefore sends no field 7 and
 * reads back with an empty guildName.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace common
{
    [Serializable, ProtoContract(Name=@"RoleBaseInfoItem")]
    public class RoleBaseInfoItem : IExtensible
    {
        public RoleBaseInfoItem() {}
        
        private int _roleId;
        [ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        private string _roleName = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }

        private int _roleLevel;
        [ProtoMember(3, IsRequired = false, Name=@"roleLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }

        /// <summary>
        /// robot is a plain int, not a bool, so any value round-trips, and only a nonzero value is
        /// written.
        /// </summary>
        private int _robot;
        [ProtoMember(4, IsRequired = false, Name=@"robot", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int robot
        {
            get { return _robot; }
            set { _robot = value; }
        }

        private int _icon;
        [ProtoMember(5, IsRequired = false, Name=@"icon", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        private int _iconFrame;
        [ProtoMember(6, IsRequired = false, Name=@"iconFrame", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iconFrame
        {
            get { return _iconFrame; }
            set { _iconFrame = value; }
        }

        /// <summary>
        /// The setter accepts any string, including null; the "" initializer applies only until the
        /// first assignment.
        /// </summary>
        private string _guildName = string.Empty;
        [ProtoMember(7, IsRequired = false, Name=@"guildName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }

        /// <summary>
        /// Unknown fields read from the stream are kept here and emitted again when the same object
        /// is serialized.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
