/*
 * Declares protobuf-net contracts in which NetherDareItem bundles a level id, a lineup of integers
 * and an optional mercenary, and is nested as field 1 of the start message. The reply returns
 * result, info, a hero info item and a sign string. A sender builds a NetherDareItem, fills lineup
 * through its getter, and assigns it to the outer message before serializing. Values of 0, "" and
 * null are left off the wire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace nether
{
	[Serializable, ProtoContract(Name="NetherDareItem")]
	public class NetherDareItem : IExtensible
	{
		private int _levelId = default(int);
		[ProtoMember(1, IsRequired=false, Name="levelId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int levelId
		{
			get { return this._levelId; }
			set { this._levelId = value; }
		}
		/// <summary>
		/// The lineup ints are varints written as repeated field 2 without packing, so each element
		/// carries its own tag. Elements keep the order in which they were added, and duplicates
		/// are kept.
		/// </summary>
		private readonly List<int> _lineup = new List<int>();
		[ProtoMember(2, Name="lineup", DataFormat=DataFormat.TwosComplement)]
		public List<int> lineup
		{
			get { return this._lineup; }
		}
		private common.MercenaryItem _mercenaryItem = null;
		[ProtoMember(3, IsRequired=false, Name="mercenaryItem", DataFormat=DataFormat.Default), DefaultValue(null)]
		public common.MercenaryItem mercenaryItem
		{
			get { return this._mercenaryItem; }
			set { this._mercenaryItem = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="C1201_NetherBattleStartReqMessage")]
	public class C1201_NetherBattleStartReqMessage : IExtensible
	{
		/// <summary>
		/// If this is left null, the request serializes to nothing beyond any captured extension
		/// data.
		/// </summary>
		private NetherDareItem _NetherDareItem = null;
		[ProtoMember(1, IsRequired=false, Name="NetherDareItem", DataFormat=DataFormat.Default), DefaultValue(null)]
		public NetherDareItem NetherDareItem
		{
			get { return this._NetherDareItem; }
			set { this._NetherDareItem = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="C1201_NetherBattleStartRespMessage")]
	public class C1201_NetherBattleStartRespMessage : IExtensible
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
		private common.HeroInfoItem _mercenaryInfo = null;
		[ProtoMember(3, IsRequired=false, Name="mercenaryInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
		public common.HeroInfoItem mercenaryInfo
		{
			get { return this._mercenaryInfo; }
			set { this._mercenaryInfo = value; }
		}
		/// <summary>
		/// The empty default is not written, so a missing sign and an empty one read back the same.
		/// </summary>
		private string _sign = string.Empty;
		[ProtoMember(4, IsRequired=false, Name="sign", DataFormat=DataFormat.Default), DefaultValue("")]
		public string sign
		{
			get { return this._sign; }
			set { this._sign = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
