/*
 * Declares two protobuf-net contracts. The first is a message with no fields. The reply carries
 * result, info, a list of hero HP items, an optional mercenary, and integers for current level,
 * reset count and level state. Every scalar is written as a varint or string and skipped when it
 * equals its declared default, so a reader cannot tell an explicit 0 or "" from an absent field.
 * Both types keep unread fields in extensionObject, so a read–write cycle preserves them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace nether
{
	[Serializable, ProtoContract(Name="C1200_NetherPanelReqMessage")]
	public class C1200_NetherPanelReqMessage : IExtensible
	{
		/// <summary>
		/// With no members, an instance serializes to zero bytes unless extension data was captured
		/// on an earlier read.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="C1200_NetherPanelRespMessage")]
	public class C1200_NetherPanelRespMessage : IExtensible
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
		/// The list has no setter, so protobuf-net fills it by adding decoded items to this
		/// instance. An empty list writes nothing for field 3.
		/// </summary>
		private readonly List<hero.HeroHpItem> _heroHpItems = new List<hero.HeroHpItem>();
		[ProtoMember(3, Name="heroHpItems", DataFormat=DataFormat.Default)]
		public List<hero.HeroHpItem> heroHpItems
		{
			get { return this._heroHpItems; }
		}
		/// <summary>
		/// A null value omits field 4. When present, the nested item is written as a
		/// length-prefixed submessage.
		/// </summary>
		private common.MercenaryItem _mercenaryItem = null;
		[ProtoMember(4, IsRequired=false, Name="mercenaryItem", DataFormat=DataFormat.Default), DefaultValue(null)]
		public common.MercenaryItem mercenaryItem
		{
			get { return this._mercenaryItem; }
			set { this._mercenaryItem = value; }
		}
		private int _curLevelId = default(int);
		[ProtoMember(5, IsRequired=false, Name="curLevelId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int curLevelId
		{
			get { return this._curLevelId; }
			set { this._curLevelId = value; }
		}
		private int _curResetNum = default(int);
		[ProtoMember(6, IsRequired=false, Name="curResetNum", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int curResetNum
		{
			get { return this._curResetNum; }
			set { this._curResetNum = value; }
		}
		private hero.ArenaRoleItem _rivalItem = null;
		[ProtoMember(7, IsRequired=false, Name="rivalItem", DataFormat=DataFormat.Default), DefaultValue(null)]
		public hero.ArenaRoleItem rivalItem
		{
			get { return this._rivalItem; }
			set { this._rivalItem = value; }
		}
		private int _levelState = default(int);
		[ProtoMember(8, IsRequired=false, Name="levelState", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int levelState
		{
			get { return this._levelState; }
			set { this._levelState = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
