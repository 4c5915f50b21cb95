/*
 * Carries one team's entry as a protobuf-net contract: an integer teamId, an integer result and a
 * list of HeroInfoItem entries. Each value is identified on the wire by the number in its
 * ProtoMember attribute. Fields this contract does not declare are held in the extension object,
 * so they are emitted again when the same object is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace common
{
    [Serializable, ProtoContract(Name=@"ArenaTeamAgainstItem")]
    public class ArenaTeamAgainstItem : IExtensible
    {
        public ArenaTeamAgainstItem() {}
        
        private int _teamId;
        [ProtoMember(1, IsRequired = false, Name=@"teamId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int teamId
        {
            get { return _teamId; }
            set { _teamId = value; }
        }

        private int _result;
        [ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// The list has no setter, so protobuf-net fills this same instance when reading; reading
        /// into an object that already has entries appends to them.
        /// </summary>
        private readonly List<HeroInfoItem> _heroItems = new List<HeroInfoItem>();
        [ProtoMember(3, Name=@"heroItems", DataFormat = DataFormat.Default)]
        public List<HeroInfoItem> heroItems
        {
            get { return _heroItems; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
