/*
 * Holds a battle outcome as a protobuf-net contract: three optional integers under fields 1 to 3,
 * hero attribute entries under field 4 and attribute entries under field 5. Integers left at 0 are
 * omitted on write and read back as 0, so the receiver cannot tell a zero from an absent value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace common
{
    [Serializable, ProtoContract(Name=@"BattleResultItem")]
    public class BattleResultItem : IExtensible
    {
        public BattleResultItem() {}
        
        private int _star;
        [ProtoMember(1, IsRequired = false, Name=@"star", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }

        private int _curChallengeNum;
        [ProtoMember(2, IsRequired = false, Name=@"curChallengeNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curChallengeNum
        {
            get { return _curChallengeNum; }
            set { _curChallengeNum = value; }
        }

        private int _roleExpAdd;
        [ProtoMember(3, IsRequired = false, Name=@"roleExpAdd", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roleExpAdd
        {
            get { return _roleExpAdd; }
            set { _roleExpAdd = value; }
        }

        /// <summary>
        /// The list reference is read-only, so clear it or add to it rather than assigning. Entries
        /// from successive reads into one object accumulate.
        /// </summary>
        private readonly List<HeroAttriItem> _heroAttriItems = new List<HeroAttriItem>();
        [ProtoMember(4, Name=@"heroAttriItems", DataFormat = DataFormat.Default)]
        public List<HeroAttriItem> heroAttriItems
        {
            get { return _heroAttriItems; }
        }


        private readonly List<AttriTypeValueItem> _attrList = new List<AttriTypeValueItem>();
        [ProtoMember(5, Name=@"attrList", DataFormat = DataFormat.Default)]
        public List<AttriTypeValueItem> attrList
        {
            get { return _attrList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
