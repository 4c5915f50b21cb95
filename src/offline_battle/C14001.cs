/*
 * Declares protobuf-net contracts for offline battles and battle verification. The first pair
 * takes two ArenaRoleItem sides and returns a winner id, a round list and per-side hurt totals.
 * The verify messages carry attacking heroes, an optional mercenary, round data and outcome
 * integers, while C14003 holds only a result. The using directives for common and hero let most
 * types appear unqualified. Members that still name common explicitly resolve to the same types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using common;
using hero;

namespace offline_battle
{
	[Serializable, ProtoContract(Name="C14001_OfflineBattleReqMessage")]
	public class C14001_OfflineBattleReqMessage : IExtensible
	{
		/// <summary>
		/// A null side is not written, so a reader must check both leftRoleInfo and rightRoleInfo
		/// for null before use.
		/// </summary>
		private ArenaRoleItem _leftRoleInfo = null;
		[ProtoMember(1, IsRequired=false, Name="leftRoleInfo", DataFormat=DataFormat.Default)]
		[DefaultValue(null)]
		public ArenaRoleItem leftRoleInfo
		{
			get { return this._leftRoleInfo; }
			set { this._leftRoleInfo = value; }
		}
		private ArenaRoleItem _rightRoleInfo = null;
		[ProtoMember(2, IsRequired=false, Name="rightRoleInfo", DataFormat=DataFormat.Default)]
		[DefaultValue(null)]
		public ArenaRoleItem rightRoleInfo
		{
			get { return this._rightRoleInfo; }
			set { this._rightRoleInfo = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	[Serializable, ProtoContract(Name="C14001_OfflineBattleRespMessage")]
	public class C14001_OfflineBattleRespMessage : IExtensible
	{
		/// <summary>
		/// winnerId is a plain int varint. A value of 0 is omitted, so a reply whose winner id is 0
		/// reads back the same as one that never set it.
		/// </summary>
		private int _winnerId = default(int);
		[ProtoMember(1, IsRequired=false, Name="winnerId", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int winnerId
		{
			get { return this._winnerId; }
			set { this._winnerId = value; }
		}
		/// <summary>
		/// roundList keeps rounds in the order they were added and is serialized as repeated field
		/// 2. Because there is no setter, protobuf-net appends each decoded round to this existing
		/// list.
		/// </summary>
		private readonly List<BattleVideoRoundItem> _roundList = new List<BattleVideoRoundItem>();
		[ProtoMember(2, Name="roundList", DataFormat=DataFormat.Default)]
		public List<BattleVideoRoundItem> roundList
		{
			get { return this._roundList; }
		}
		/// <summary>
		/// leftHurt and rightHurt are signed int32 varints. A total of 300 encodes as the two bytes
		/// 0xAC 0x02 after the tag, while a negative total costs ten bytes.
		/// </summary>
		private int _leftHurt = default(int);
		[ProtoMember(3, IsRequired=false, Name="leftHurt", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int leftHurt
		{
			get { return this._leftHurt; }
			set { this._leftHurt = value; }
		}
		private int _rightHurt = default(int);
		[ProtoMember(4, IsRequired=false, Name="rightHurt", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int rightHurt
		{
			get { return this._rightHurt; }
			set { this._rightHurt = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="C14002_PveVerifyReqMessage")]
	public class C14002_PveVerifyReqMessage : IExtensible
	{
		private int _battleId = default(int);
		[ProtoMember(1, IsRequired=false, Name="battleId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int battleId
		{
			get { return this._battleId; }
			set { this._battleId = value; }
		}
		/// <summary>
		/// attackHeros and addAttrItems start empty and are filled in place. An empty list writes
		/// nothing, so the receiver cannot tell "none" from "not sent".
		/// </summary>
		private readonly List<HeroInfoItem> _attackHeros = new List<HeroInfoItem>();
		[ProtoMember(2, Name="attackHeros", DataFormat=DataFormat.Default)]
		public List<HeroInfoItem> attackHeros
		{
			get { return this._attackHeros; }
		}
		private readonly List<AttriTypeValueItem> _addAttrItems = new List<AttriTypeValueItem>();
		[ProtoMember(3, Name="addAttrItems", DataFormat=DataFormat.Default)]
		public List<AttriTypeValueItem> addAttrItems
		{
			get { return this._addAttrItems; }
		}
		private common.HeroInfoItem _mercenaryHero = null;
		[ProtoMember(4, IsRequired=false, Name="mercenaryHero", DataFormat=DataFormat.Default), DefaultValue(null)]
		public common.HeroInfoItem mercenaryHero
		{
			get { return this._mercenaryHero; }
			set { this._mercenaryHero = value; }
		}
		/// <summary>
		/// result and record are fields 5 and 7 of this request and are written only when nonzero.
		/// A reader sees 0 whether the value was set to 0 or left unset.
		/// </summary>
		private int _result = default(int);
		[ProtoMember(5, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int result
		{
			get { return this._result; }
			set { this._result = value; }
		}
		/// <summary>
		/// roundData is a single nested BattleRoundsItem, not a list, and is written as a
		/// length-prefixed submessage only when non-null.
		/// </summary>
		private common.BattleRoundsItem _roundData = null;
		[ProtoMember(6, IsRequired=false, Name="roundData", DataFormat=DataFormat.Default), DefaultValue(null)]
		public common.BattleRoundsItem roundData
		{
			get { return this._roundData; }
			set { this._roundData = value; }
		}
		private int _record = default(int);
		[ProtoMember(7, IsRequired=false, Name="record", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int record
		{
			get { return this._record; }
			set { this._record = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries one int in field 1. With result 0 and no extension data, an instance serializes to
	/// zero bytes.
	/// </summary>
	[Serializable, ProtoContract(Name="C14003_BattleVerifyRespMessage")]
	public class C14003_BattleVerifyRespMessage : IExtensible
	{
		private int _result = default(int);
		[ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int result
		{
			get { return this._result; }
			set { this._result = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="C14004_PvpVerifyReqMessage")]
	public class C14004_PvpVerifyReqMessage : IExtensible
	{
		/// <summary>
		/// attacker is an int, while defender is a full ArenaRoleItem, so the two sides travel in
		/// different shapes.
		/// </summary>
		private int _attacker = default(int);
		[ProtoMember(1, IsRequired=false, Name="attacker", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int attacker
		{
			get { return this._attacker; }
			set { this._attacker = value; }
		}
		private readonly List<common.HeroInfoItem> _attackHeros = new List<common.HeroInfoItem>();
		[ProtoMember(2, Name="attackHeros", DataFormat=DataFormat.Default)]
		public List<common.HeroInfoItem> attackHeros
		{
			get { return this._attackHeros; }
		}
		private common.HeroInfoItem _mercenaryHero = null;
		[ProtoMember(3, IsRequired=false, Name="mercenaryHero", DataFormat=DataFormat.Default), DefaultValue(null)]
		public common.HeroInfoItem mercenaryHero
		{
			get { return this._mercenaryHero; }
			set { this._mercenaryHero = value; }
		}
		private ArenaRoleItem _defender = null;
		[ProtoMember(4, IsRequired=false, Name="defender", DataFormat=DataFormat.Default), DefaultValue(null)]
		public ArenaRoleItem defender
		{
			get { return this._defender; }
			set { this._defender = value; }
		}
		/// <summary>
		/// winner is a plain int. As with the other integers, 0 is not written and reads back as 0.
		/// </summary>
		private int _winner = default(int);
		[ProtoMember(5, IsRequired=false, Name="winner", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int winner
		{
			get { return this._winner; }
			set { this._winner = value; }
		}
		private common.BattleRoundsItem _roundData = null;
		[ProtoMember(6, IsRequired=false, Name="roundData", DataFormat=DataFormat.Default), DefaultValue(null)]
		public common.BattleRoundsItem roundData
		{
			get { return this._roundData; }
			set { this._roundData = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
