/*
 * Declares protobuf-net contracts for a reset exchange: the outbound message has no fields, and
 * the reply returns result, info, the current level id and an optional rival.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace nether
{
	[Serializable, ProtoContract(Name="C1204_NetherResetReqMessage")]
	public class C1204_NetherResetReqMessage : IExtensible
	{
		/// <summary>
		/// With no declared members, this message encodes to an empty payload, which protobuf-net
		/// reads back as a fresh instance.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name="C1204_NetherResetRespMessage")]
	public class C1204_NetherResetRespMessage : IExtensible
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
		/// A curLevelId of 0 is omitted on write and reads back as 0, so it cannot be told apart
		/// from an absent value.
		/// </summary>
		private int _curLevelId = default(int);
		[ProtoMember(3, IsRequired=false, Name="curLevelId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int curLevelId
		{
			get { return this._curLevelId; }
			set { this._curLevelId = value; }
		}
		/// <summary>
		/// A null rival is simply not written, and a reader gets null back.
		/// </summary>
		private hero.ArenaRoleItem _rivalItem = null;
		[ProtoMember(4, IsRequired=false, Name="rivalItem", DataFormat=DataFormat.Default), DefaultValue(null)]
		public hero.ArenaRoleItem rivalItem
		{
			get { return this._rivalItem; }
			set { this._rivalItem = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
