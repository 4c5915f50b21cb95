/*
 * Declares protobuf-net contracts for opening a box on a level. The outbound message holds only
 * levelId. The reply carries result, info, lists of attribute and goods items, the level id, an
 * optional rival and a level state. Unknown fields on either side survive a read–write cycle
 * through extensionObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace nether
{
	[Serializable, ProtoContract(Name="C1203_NetherOpenBoxReqMessage")]
	public class C1203_NetherOpenBoxReqMessage : IExtensible
	{
		private int _levelId = default(int);
		[ProtoMember(1, IsRequired=false, Name="levelId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int levelId
		{
			get { return this._levelId; }
			set { this._levelId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="C1203_NetherOpenBoxRespMessage")]
	public class C1203_NetherOpenBoxRespMessage : IExtensible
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
		/// Both reward lists are getter-only and start empty. A reply with no entries writes
		/// neither field 3 nor field 4, and reading it yields empty lists rather than null.
		/// </summary>
		private readonly List<common.AttriTypeValueItem> _attriItems = new List<common.AttriTypeValueItem>();
		[ProtoMember(3, Name="attriItems", DataFormat=DataFormat.Default)]
		public List<common.AttriTypeValueItem> attriItems
		{
			get { return this._attriItems; }
		}
		private readonly List<common.GoodsItem> _goodsItems = new List<common.GoodsItem>();
		[ProtoMember(4, Name="goodsItems", DataFormat=DataFormat.Default)]
		public List<common.GoodsItem> goodsItems
		{
			get { return this._goodsItems; }
		}
		private int _levelId = default(int);
		[ProtoMember(5, IsRequired=false, Name="levelId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int levelId
		{
			get { return this._levelId; }
			set { this._levelId = value; }
		}
		/// <summary>
		/// Here rivalItem and levelState use fields 6 and 7, while C1200_NetherPanelRespMessage
		/// carries the same-named values as fields 7 and 8. Code copying between the two must match
		/// by property, not by field number.
		/// </summary>
		private hero.ArenaRoleItem _rivalItem = null;
		[ProtoMember(6, IsRequired=false, Name="rivalItem", DataFormat=DataFormat.Default), DefaultValue(null)]
		public hero.ArenaRoleItem rivalItem
		{
			get { return this._rivalItem; }
			set { this._rivalItem = value; }
		}
		private int _levelState = default(int);
		[ProtoMember(7, IsRequired=false, Name="levelState", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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
