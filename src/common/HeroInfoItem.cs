/*
 * Protobuf-net contract for one hero record with 21 fields, tags 1 through 21. Scalars are
 * optional varints that are skipped when they are 0. The collections are readonly lists that
 * deserialization fills in place; the nested item types are other contracts in this namespace.
 * Wire compatibility rests on the tag numbers, not on property names. Renaming a property is
 * harmless, but renumbering or reusing a tag breaks peers that use the old layout. A new field
 * needs an unused tag such as 22.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
namespace common
{
    [Serializable, ProtoContract(Name = @"HeroInfoItem")]
    public class HeroInfoItem : IExtensible
    {
        public HeroInfoItem() { }

        /// <summary>
        /// heroId is tag 1 here but tag 6 in HeroSimpleInfoItem. Tags belong to each contract, so
        /// the two types cannot be decoded as each other.
        /// </summary>
        private int _heroId = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"heroId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }
        private int _heroTid = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"heroTid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int heroTid
        {
            get { return _heroTid; }
            set { _heroTid = value; }
        }
        private int _star = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"star", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }
        private int _quality = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"quality", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        private int _level = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        /// <summary>
        /// The list property has no setter, so protobuf-net appends decoded HeroEquipItem entries
        /// into this instance. Deserializing into an object that already has entries adds to them
        /// rather than replacing them.
        /// </summary>
        private readonly List<HeroEquipItem> _equipItems = new List<HeroEquipItem>();
        [ProtoMember(7, Name = @"equipItems", DataFormat = DataFormat.Default)]
        public List<HeroEquipItem> equipItems
        {
            get { return _equipItems; }
        }

        /// <summary>
        /// Same append-on-read behavior as equipItems. An empty list writes no tag-8 entries.
        /// </summary>
        private readonly List<HeroSkillItem> _skillItems = new List<HeroSkillItem>();
        [ProtoMember(8, Name = @"skillItems", DataFormat = DataFormat.Default)]
        public List<HeroSkillItem> skillItems
        {
            get { return _skillItems; }
        }

        /// <summary>
        /// Holds GoodsInstanceItem values under tag 9, kept separate from attrGoodsList, which uses
        /// GoodsItem under tag 12.
        /// </summary>
        private readonly List<GoodsInstanceItem> _glyphsList = new List<GoodsInstanceItem>();
        [ProtoMember(9, Name = @"glyphsList", DataFormat = DataFormat.Default)]
        public List<GoodsInstanceItem> glyphsList
        {
            get { return _glyphsList; }
        }

        /// <summary>
        /// Optional int skipped on write when 0, so a position of 0 and an absent field arrive
        /// identically.
        /// </summary>
        private int _lineupPos = default(int);
        [ProtoMember(10, IsRequired = false, Name = @"lineupPos", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int lineupPos
        {
            get { return _lineupPos; }
            set { _lineupPos = value; }
        }
        private int _curHP = default(int);
        [ProtoMember(11, IsRequired = false, Name = @"curHP", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int curHP
        {
            get { return _curHP; }
            set { _curHP = value; }
        }
        /// <summary>
        /// Tags 12, 13 and 14 are three independent repeated fields. An element's position in one
        /// list has no link to positions in the others.
        /// </summary>
        private readonly List<GoodsItem> _attrGoodsList = new List<GoodsItem>();
        [ProtoMember(12, Name = @"attrGoodsList", DataFormat = DataFormat.Default)]
        public List<GoodsItem> attrGoodsList
        {
            get { return _attrGoodsList; }
        }

        private readonly List<HeroBuildItem> _attrBuildsList = new List<HeroBuildItem>();
        [ProtoMember(13, Name = @"attrBuildsList", DataFormat = DataFormat.Default)]
        public List<HeroBuildItem> attrBuildsList
        {
            get { return _attrBuildsList; }
        }

        private readonly List<BuildTechItem> _buildTechList = new List<BuildTechItem>();
        [ProtoMember(14, Name = @"buildTechList", DataFormat = DataFormat.Default)]
        public List<BuildTechItem> buildTechList
        {
            get { return _buildTechList; }
        }

        private int _loyaltyLevel = default(int);
        [ProtoMember(15, IsRequired = false, Name = @"loyaltyLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int loyaltyLevel
        {
            get { return _loyaltyLevel; }
            set { _loyaltyLevel = value; }
        }
        private int _loyaltyExp = default(int);
        [ProtoMember(16, IsRequired = false, Name = @"loyaltyExp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int loyaltyExp
        {
            get { return _loyaltyExp; }
            set { _loyaltyExp = value; }
        }
        private int _loyaltyQuality = default(int);
        [ProtoMember(17, IsRequired = false, Name = @"loyaltyQuality", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int loyaltyQuality
        {
            get { return _loyaltyQuality; }
            set { _loyaltyQuality = value; }
        }
        /// <summary>
        /// Each int is written as its own tag-18 varint entry because IsPacked is not set. Negative
        /// values take ten bytes each.
        /// </summary>
        private readonly List<int> _destinyList = new List<int>();
        [ProtoMember(18, Name = @"destinyList", DataFormat = DataFormat.TwosComplement)]
        public List<int> destinyList
        {
            get { return _destinyList; }
        }

		/// <summary>
		/// Repeated AttriTypeValueItem entries, the same item type that RewardItem uses for its
		/// attributes list.
		/// </summary>
		private readonly List<AttriTypeValueItem> _artifactAttrList = new List<AttriTypeValueItem>();
		[ProtoMember(19, Name = @"artifactAttrList", DataFormat = DataFormat.Default)]
		public List<AttriTypeValueItem> artifactAttrList
		{
			get { return _artifactAttrList; }
		}

		/// <summary>
		/// Stored as a 32-bit int. A value beyond int range cannot be held, and a decoded value
		/// outside it overflows or fails in the reader.
		/// </summary>
		private int _combat = default(int);
		[ProtoMember(20, IsRequired = false, Name = @"combat", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int combat
		{
			get { return _combat; }
			set { _combat = value; }
		}
        /// <summary>
        /// The last declared tag is 21. As with every scalar here, 0 is the default and is not
        /// transmitted.
        /// </summary>
        private int _state = default(int);
        [ProtoMember(21, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// Round-trips fields with tags this contract does not declare, so a peer with a newer
        /// layout does not lose data on re-send.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
