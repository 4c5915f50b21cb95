/*
 * Describes one recorded battle as a protobuf-net message: the scene id, the attacking and
 * defending roles' items, the id of the winning role, and two lists of round items. The scalar and
 * role fields are optional and are left out when they equal their defaults. The two lists are
 * repeated fields that keep their rounds in the order they were read or added.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"BattleVideoItem")]
    [global::System.Serializable]
    public partial class BattleVideoItem : IExtensible
    {
        public BattleVideoItem() {}

        private string _sceneId = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sceneId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string sceneId
        {
            get { return _sceneId; }
            set { _sceneId = value; }
        }

        /// <summary>
        /// Null until it is set or read. While it is null nothing is written under tag 2, so
        /// readers must check it before use. The same holds for the defender under tag 3.
        /// </summary>
        private hero.ArenaRoleItem _attackerRoleItem = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attackerRoleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public hero.ArenaRoleItem attackerRoleItem
        {
            get { return _attackerRoleItem; }
            set { _attackerRoleItem = value; }
        }

        private hero.ArenaRoleItem _defendRoleItem = null;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"defendRoleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public hero.ArenaRoleItem defendRoleItem
        {
            get { return _defendRoleItem; }
            set { _defendRoleItem = value; }
        }

        private int _winRoleId = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"winRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int winRoleId
        {
            get { return _winRoleId; }
            set { _winRoleId = value; }
        }

        /// <summary>
        /// The list field is readonly and has only a getter. protobuf-net fills this same list when
        /// reading, so callers add rounds to it rather than assign a new list; the same goes for
        /// secondRoundItems under tag 6.
        /// </summary>
        private readonly List<common.BattleVideoRoundItem> _roundItems = new List<common.BattleVideoRoundItem>();

        [global::ProtoBuf.ProtoMember(5, Name=@"roundItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.BattleVideoRoundItem> roundItems
        {
            get { return _roundItems; }
        }

        private readonly List<common.BattleVideoRoundItem> _secondRoundItems = new List<common.BattleVideoRoundItem>();

        [global::ProtoBuf.ProtoMember(6, Name=@"secondRoundItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.BattleVideoRoundItem> secondRoundItems
        {
            get { return _secondRoundItems; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
