/*
 * Defines the per-role entry used by the scene messages: id, name, icons, camp, position, army
 * rank, level and two lists. Scalars under tags 1 to 7 and 10 are written only when they differ
 * from their defaults. liveHeroTids and roleStateItem under tags 8 and 9 are get-only lists filled
 * in place. Field declaration order differs from tag order, since the lists are declared before
 * _armyRank yet tagged 8 and 9; this is harmless because only tag numbers reach the wire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace scene
{
    [global::System.Serializable, ProtoContract(Name="SceneRoleItem")]
    public class SceneRoleItem : IExtensible
    {
        private int _roleId;
        /// <summary>
        /// Starts empty so the DefaultValue("") check omits tag 2 for an unnamed role.
        /// </summary>
        private string _roleName = string.Empty;
        private int _icons;
        private int _camp;
        /// <summary>
        /// Position floats use FixedSize at tags 5 and 6, four bytes each when nonzero; a
        /// coordinate of 0F is omitted and decodes as 0.
        /// </summary>
        private float _posX;
        private float _posY;
        /// <summary>
        /// Tag 8 integers, one varint entry per element; the list is readonly and never null.
        /// </summary>
        private readonly List<int> _liveHeroTids = new List<int>();
        /// <summary>
        /// Tag 9 holds nested common.RoleStateItem messages, each length-prefixed; decoding appends
        /// to this list.
        /// </summary>
        private readonly List<common.RoleStateItem> _roleStateItem = new List<common.RoleStateItem>();
        private int _armyRank;
        private int _roleLevel;
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="roleId", DataFormat=DataFormat.TwosComplement)]
        public int roleId
        {
            get { return this._roleId; }
            set { this._roleId = value; }
        }
        [DefaultValue("")]
        [ProtoMember(2, IsRequired=false, Name="roleName", DataFormat=DataFormat.Default)]
        public string roleName
        {
            get { return this._roleName; }
            set { this._roleName = value; }
        }
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired=false, Name="icons", DataFormat=DataFormat.TwosComplement)]
        public int icons
        {
            get { return this._icons; }
            set { this._icons = value; }
        }
        [DefaultValue(0)]
        [ProtoMember(4, IsRequired=false, Name="camp", DataFormat=DataFormat.TwosComplement)]
        public int camp
        {
            get { return this._camp; }
            set { this._camp = value; }
        }
        [DefaultValue(0F)]
        [ProtoMember(5, IsRequired=false, Name="posX", DataFormat=DataFormat.FixedSize)]
        public float posX
        {
            get { return this._posX; }
            set { this._posX = value; }
        }
        [DefaultValue(0F)]
        [ProtoMember(6, IsRequired=false, Name="posY", DataFormat=DataFormat.FixedSize)]
        public float posY
        {
            get { return this._posY; }
            set { this._posY = value; }
        }
        [DefaultValue(0)]
        [ProtoMember(7, IsRequired=false, Name="armyRank", DataFormat=DataFormat.TwosComplement)]
        public int armyRank
        {
            get { return this._armyRank; }
            set { this._armyRank = value; }
        }
        [ProtoMember(8, Name="liveHeroTids", DataFormat=DataFormat.TwosComplement)]
        public List<int> liveHeroTids
        {
            get { return this._liveHeroTids; }
        }
        [ProtoMember(9, Name="roleStateItem", DataFormat=DataFormat.Default)]
        public List<common.RoleStateItem> roleStateItem
        {
            get { return this._roleStateItem; }
        }
        /// <summary>
        /// roleLevel has the highest tag, 10, which still needs only a single tag byte like the
        /// others because it is below 16.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(10, IsRequired=false, Name="roleLevel", DataFormat=DataFormat.TwosComplement)]
        public int roleLevel
        {
            get { return this._roleLevel; }
            set { this._roleLevel = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
