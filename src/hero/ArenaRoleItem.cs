/*
 * Defines one protobuf-net message for an arena entry. It holds scalar fields for identity,
 * appearance, level, rank, scores and guild, plus three repeated lists of common.HeroInfoItem.
 * Each property maps to a fixed wire tag from 1 to 19. The optional scalars carry a DefaultValue,
 * so protobuf-net omits them when they hold 0 or the empty string, and a decoder then keeps the
 * same default. The lists have no setter, so decoding fills the existing list instances rather
 * than replacing them, and fields with unknown tags are kept in an extension object so they
 * survive a round trip.
 */
using System;
using System.Collections.Generic;
using float_t = System.Single;
using double_t = System.Double;
using pos_t = System.Double;
using vec_t = UnityEngine.Vector3;
using quat_t = UnityEngine.Quaternion;
using Map = System.Collections.IDictionary;

namespace hero {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaRoleItem")]
	public partial class ArenaRoleItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Tags must stay unique and unchanged within this contract, because renumbering breaks
		/// decoding of data written under the old numbers. For example, tag 1 with varint encoding
		/// sends roleId 5 as the key byte 0x08 followed by 0x05.
		/// </summary>
		private int _roleId;
		/// <summary>
		/// TwosComplement means plain varint encoding: a negative value is sign-extended to 64 bits
		/// and takes ten bytes on the wire, while small non-negative values stay short.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// Starts as the empty string to match the DefaultValue below. An unset name is therefore
		/// not written, and a decoded message without tag 2 still yields a non-null string unless
		/// code assigns null.
		/// </summary>
		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		private int _icon;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		private int _iconFrame;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iconFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iconFrame
		{
			get { return _iconFrame; }
			set { _iconFrame = value; }
		}
		private int _roleLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}
		private int _rank;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		private int _battleScore;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}
		/// <summary>
		/// This is a repeated field with no IsPacked, so each HeroInfoItem is written as its own
		/// length-delimited entry under tag 8, and an empty list writes nothing. The list is
		/// readonly and created here, so callers add to it and never find it null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<common.HeroInfoItem> _heroItemList = new global::System.Collections.Generic.List<common.HeroInfoItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"heroItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.HeroInfoItem> heroItemList
		{
			get { return _heroItemList; }
		}

		/// <summary>
		/// Tag 9 sits between the two list fields in the source, but the tag number, not the
		/// position in the class, identifies the field on the wire.
		/// </summary>
		private int _arenaBestRankAward;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"arenaBestRankAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int arenaBestRankAward
		{
			get { return _arenaBestRankAward; }
			set { _arenaBestRankAward = value; }
		}
		private string _guildId = string.Empty;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"guildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string guildId
		{
			get { return _guildId; }
			set { _guildId = value; }
		}
		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}
		/// <summary>
		/// Second list under tag 12, with the same shape as heroItemList. A decoder collects all
		/// tag-12 entries into this instance in the order they arrive.
		/// </summary>
		private readonly global::System.Collections.Generic.List<common.HeroInfoItem> _secondHeroItems = new global::System.Collections.Generic.List<common.HeroInfoItem>();
		[global::ProtoBuf.ProtoMember(12, Name=@"secondHeroItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.HeroInfoItem> secondHeroItems
		{
			get { return _secondHeroItems; }
		}

		private int _arenaWorshipNum;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"arenaWorshipNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int arenaWorshipNum
		{
			get { return _arenaWorshipNum; }
			set { _arenaWorshipNum = value; }
		}
		private int _arenaWorshipState;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"arenaWorshipState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int arenaWorshipState
		{
			get { return _arenaWorshipState; }
			set { _arenaWorshipState = value; }
		}
		private int _curScore;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"curScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int curScore
		{
			get { return _curScore; }
			set { _curScore = value; }
		}
		private string _sectionName = string.Empty;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"sectionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string sectionName
		{
			get { return _sectionName; }
			set { _sectionName = value; }
		}
		/// <summary>
		/// Third list under tag 17. As with the other two lists, merging into an already filled
		/// object appends to the existing entries rather than clearing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<common.HeroInfoItem> _thirdHeroItems = new global::System.Collections.Generic.List<common.HeroInfoItem>();
		[global::ProtoBuf.ProtoMember(17, Name=@"thirdHeroItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.HeroInfoItem> thirdHeroItems
		{
			get { return _thirdHeroItems; }
		}

		private int _orderId;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"orderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int orderId
		{
			get { return _orderId; }
			set { _orderId = value; }
		}
		private int _tactics;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"tactics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int tactics
		{
			get { return _tactics; }
			set { _tactics = value; }
		}
		/// <summary>
		/// Holds the bytes for any tags this contract does not declare, so a message that is
		/// decoded and then re-encoded keeps them. It stays null until protobuf-net requests it
		/// with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface member, so it can only be reached through an IExtensible
		/// reference. Extensible.GetExtensionObject creates the store on demand when
		/// createIfMissing is true; otherwise it may return null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
