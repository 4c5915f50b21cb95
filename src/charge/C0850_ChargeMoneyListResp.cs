/*
 * Protobuf-net contract combining a repeated ChargeInfoItem list at tag 1 with twelve optional
 * scalar members at tags 2 to 13, nine strings and three ints. ChargeInfoItem, from the same
 * namespace, defines the shape of each list entry. Every string starts as string.Empty and every
 * int at zero, matching its DefaultValue, so only members set to other values are written.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;
using System.Collections.Generic;

using charge;
namespace charge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0850_ChargeMoneyListRespMessage")]
	public class C0850_ChargeMoneyListRespMessage : global::ProtoBuf.IExtensible
	{
		public C0850_ChargeMoneyListRespMessage(){}
		
		/// <summary>
		/// The list has no setter and is never null; each ChargeInfoItem is written as a nested
		/// message with its own tag 1 entry, and merging into an existing instance appends items
		/// rather than replacing them.
		/// </summary>
		private readonly System.Collections.Generic.List<ChargeInfoItem> _itemList = new System.Collections.Generic.List<ChargeInfoItem>();
		[global::ProtoBuf.ProtoMember(1, Name="itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<ChargeInfoItem> itemList
		{
			get { return _itemList; }
		}
  
		/// <summary>
		/// Empty strings match DefaultValue("") and are skipped on write, and after a read an
		/// absent field comes back as string.Empty, not null.
		/// </summary>
		private string _orderId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="orderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string orderId
		{
			get { return _orderId; }
			set { _orderId = value; }
		}

		private string _signInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="signInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string signInfo
		{
			get { return _signInfo; }
			set { _signInfo = value; }
		}

		private string _token = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string token
		{
			get { return _token; }
			set { _token = value; }
		}

		/// <summary>
		/// Carried as an opaque string; this contract does not parse or check its contents.
		/// </summary>
		private string _callbackurl = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="callbackurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string callbackurl
		{
			get { return _callbackurl; }
			set { _callbackurl = value; }
		}

		private string _channelUserId = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="channelUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string channelUserId
		{
			get { return _channelUserId; }
			set { _channelUserId = value; }
		}

		private string _mark = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="mark", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mark
		{
			get { return _mark; }
			set { _mark = value; }
		}

		/// <summary>
		/// Zero equals the DefaultValue and is omitted, so appId 0 and a missing appId cannot be
		/// told apart after reading.
		/// </summary>
		private int _appId = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="appId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int appId
		{
			get { return _appId; }
			set { _appId = value; }
		}

		/// <summary>
		/// TwosComplement varint: small non-negative values such as 1 take one byte, while
		/// negatives take ten.
		/// </summary>
		private int _moneyType = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="moneyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int moneyType
		{
			get { return _moneyType; }
			set { _moneyType = value; }
		}

		/// <summary>
		/// Tag 10 and above still encode in a one-byte key, since keys stay single-byte up to tag
		/// 15.
		/// </summary>
		private string _makeOrderUrl = string.Empty;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="makeOrderUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string makeOrderUrl
		{
			get { return _makeOrderUrl; }
			set { _makeOrderUrl = value; }
		}

		private string _activeTips = string.Empty;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="activeTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string activeTips
		{
			get { return _activeTips; }
			set { _activeTips = value; }
		}

		private string _userId = string.Empty;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string userId
		{
			get { return _userId; }
			set { _userId = value; }
		}

		/// <summary>
		/// This is the highest tag in the message at 13; a new member needs an unused number, and
		/// reusing any of 2 to 13 would break existing readers.
		/// </summary>
		private int _serverId = default(int);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int serverId
		{
			get { return _serverId; }
			set { _serverId = value; }
		}
		/// <summary>
		/// Holds tags not declared here, so data a newer sender adds survives a read and rewrite.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
