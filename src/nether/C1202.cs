/*
 * Declares protobuf-net contracts for a battle-end exchange. The outbound message reports level
 * id, battle result, HP items for its own side, the rival side and the mercenary, a summed score
 * and a sign string. The reply returns result, info and level id. The two HP lists use field
 * numbers 3 and 4, so their entries stay apart on the wire even though they share one item type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace nether
{
	[Serializable, ProtoContract(Name="C1202_NetherBattleEndReqMessage")]
	public class C1202_NetherBattleEndReqMessage : IExtensible
	{
		private int _levelId = default(int);
		[ProtoMember(1, IsRequired=false, Name="levelId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int levelId
		{
			get { return this._levelId; }
			set { this._levelId = value; }
		}
		/// <summary>
		/// battleResult is a plain int. A value of 0 is not serialized, so readers see 0 whether it
		/// was sent as 0 or omitted.
		/// </summary>
		private int _battleResult = default(int);
		[ProtoMember(2, IsRequired=false, Name="battleResult", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int battleResult
		{
			get { return this._battleResult; }
			set { this._battleResult = value; }
		}
		private readonly List<hero.HeroHpItem> _selfHeroHpItems = new List<hero.HeroHpItem>();
		[ProtoMember(3, Name="selfHeroHpItems", DataFormat=DataFormat.Default)]
		public List<hero.HeroHpItem> selfHeroHpItems
		{
			get { return this._selfHeroHpItems; }
		}
		/// <summary>
		/// Like selfHeroHpItems, this list has no setter and is appended to while reading. Merging
		/// a second payload into the same instance therefore adds entries rather than replacing
		/// them.
		/// </summary>
		private readonly List<hero.HeroHpItem> _rivalHeroHpItems = new List<hero.HeroHpItem>();
		[ProtoMember(4, Name="rivalHeroHpItems", DataFormat=DataFormat.Default)]
		public List<hero.HeroHpItem> rivalHeroHpItems
		{
			get { return this._rivalHeroHpItems; }
		}
		private hero.HeroHpItem _mercenaryHeroHpItem = null;
		[ProtoMember(5, IsRequired=false, Name="mercenaryHeroHpItem", DataFormat=DataFormat.Default), DefaultValue(null)]
		public hero.HeroHpItem mercenaryHeroHpItem
		{
			get { return this._mercenaryHeroHpItem; }
			set { this._mercenaryHeroHpItem = value; }
		}
		/// <summary>
		/// sumBattleScore is an int32 varint: a value such as 1000 takes two bytes after the tag,
		/// while any negative value takes ten.
		/// </summary>
		private int _sumBattleScore = default(int);
		[ProtoMember(6, IsRequired=false, Name="sumBattleScore", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int sumBattleScore
		{
			get { return this._sumBattleScore; }
			set { this._sumBattleScore = value; }
		}
		private string _sign = string.Empty;
		[ProtoMember(7, IsRequired=false, Name="sign", DataFormat=DataFormat.Default), DefaultValue("")]
		public string sign
		{
			get { return this._sign; }
			set { this._sign = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="C1202_NetherBattleEndRespMessage")]
	public class C1202_NetherBattleEndRespMessage : IExtensible
	{
		private int _result = default(int);
		[ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int result
		{
			get { return this._result; }
			set { this._result = value; }
		}
		private string _info = string.Empty;
		[ProtoMember(2, IsRequired=false, Name="info", DataFormat=DataFormat.Default), DefaultValue("")]
		public string info
		{
			get { return this._info; }
			set { this._info = value; }
		}
		/// <summary>
		/// Field numbers are scoped per message, so levelId as field 3 here does not clash with the
		/// request's field 3.
		/// </summary>
		private int _levelId = default(int);
		[ProtoMember(3, IsRequired=false, Name="levelId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int levelId
		{
			get { return this._levelId; }
			set { this._levelId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
