/*
 * Defines the protobuf-net contracts for the hero exchanges 0250 to 0254. These are a hero list
 * request and response, quality and star upgrade requests with their results, a summon request and
 * result, and a 0254 message holding one hero item. Requests name a hero by heroId or a template
 * by heroTId. Responses report result as an int that the field comments give as 0 for success,
 * whereas the guildlucky responses use status with 1 for success. All classes share the
 * IExtensible pattern for keeping unknown tags.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using common;

namespace hero
{
	/// <summary>
	/// Has no fields, so it writes no bytes and the message type alone makes the request.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0250_HeroListReqMessage")]
	public class C0250_HeroListReqMessage : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"C0250_HeroListRespMessage")]
	public class C0250_HeroListRespMessage : IExtensible
	{
		/// <summary>
		/// Created empty and never replaced. Decode appends each tag 1 HeroInfoItem in stream
		/// order.
		/// </summary>
		private readonly List<HeroInfoItem> _itemList = new List<HeroInfoItem>();
		[ProtoMember(1, Name = @"itemList", DataFormat = DataFormat.Default)]
		public List<HeroInfoItem> itemList
		{
			get { return _itemList; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// According to the field comments, a response result of 1 asks the client to confirm. The
	/// follow-up request carries that confirmation in __confirm, whose default empty string is left
	/// off the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0251_HeroQualityUpgradeReqMessage")]
	public class C0251_HeroQualityUpgradeReqMessage : IExtensible
	{
		private IExtension extensionObject;

		// 英雄的玩家id
		private int _heroId;
		[ProtoMember(1, IsRequired = false, Name = @"heroId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int heroId
		{
			get { return _heroId; }
			set { _heroId = value; }
		}

		// 不足材料确认 货币由前端弹框   提升确认
		private string ___confirm = string.Empty;
		/// <summary>
		/// The wire name has two leading underscores, and the backing field adds a third. The name
		/// is kept exactly as written because protobuf-net uses Name when it maps by name.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"__confirm", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string __confirm
		{
			get { return ___confirm; }
			set { ___confirm = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
	}

	[Serializable, ProtoContract(Name = @"C0251_HeroQualityUpgradeRespMessage")]
	public class C0251_HeroQualityUpgradeRespMessage : IExtensible
	{

		// 结果ret（0成功 1提示确认前端继续弹框 2失败）
		private int _result;
		/// <summary>
		/// Three outcomes, so code that treats every non-zero result as failure would also fold the
		/// confirm case of 1 into failure.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		// 提示信息，ret非0意味失败
		private string _info = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute((string)"")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		// 当前品阶
		private int _curQuality;
		[ProtoMember(3, IsRequired = false, Name = @"curQuality", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int curQuality
		{
			get { return _curQuality; }
			set { _curQuality = value; }
		}

		// 材料（碎片或其他物品）
		private readonly List<GoodsItem> _goodsList = new List<GoodsItem>();
		/// <summary>
		/// Readonly list, filled by appending on decode. It is empty rather than null when no tag 4
		/// entries arrive.
		/// </summary>
		[ProtoMember(4, Name = @"goodsList", DataFormat = DataFormat.Default)]
		public List<GoodsItem> goodsList
		{
			get { return _goodsList; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"C0252_HeroStarUpgradeReqMessage")]
	public class C0252_HeroStarUpgradeReqMessage : IExtensible
	{

		// 英雄玩家id
		private int _heroId;
		[ProtoMember(1, IsRequired = false, Name = @"heroId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int heroId
		{
			get { return _heroId; }
			set { _heroId = value; }
		}
		private IExtension extensionObject;


		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"C0252_HeroStarUpgradeRespMessage")]
	public class C0252_HeroStarUpgradeRespMessage : IExtensible
	{

		// 结果ret（0成功，1失败）
		private int _result;
		/// <summary>
		/// Two outcomes here, 0 and 1, which differs from the three used by the quality upgrade
		/// result.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		// 提示信息，ret非0意味失败
		private string _info = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute((string)"")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		// 升级后的星级装备
		private int _star;
		[ProtoMember(3, IsRequired = false, Name = @"star", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
	}

	/// <summary>
	/// Names a hero template through heroTId, while the upgrade requests take heroId.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0253_HeroSummonReqMessage")]
	public class C0253_HeroSummonReqMessage : IExtensible
	{

		// 英雄模板ID
		private int _heroTId;
		[ProtoMember(1, IsRequired = false, Name = @"heroTId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int heroTId
		{
			get { return _heroTId; }
			set { _heroTId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// extensionObject is declared first. Placement does not affect encoding.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0253_HeroSummonRespMessage")]
	public class C0253_HeroSummonRespMessage : IExtensible
	{
		private IExtension extensionObject;

		// 结果ret（0成功，1失败）
		private int _result;
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		// 提示信息，ret非0意味失败
		private string _info = string.Empty;
		[global::System.ComponentModel.DefaultValueAttribute("")]
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}


		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
	}

	[Serializable, ProtoContract(Name = @"C0254_HeroNewHeroRespMessage")]
	public class C0254_HeroNewHeroRespMessage : IExtensible
	{

		// 新的英雄信息
		private HeroInfoItem _item;
		/// <summary>
		/// A reference with no initializer. When the sender leaves item null it is not written, and
		/// decode leaves it null, so readers must check it before use. When set, it is written as a
		/// length-prefixed sub-message under tag 1.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"item", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public HeroInfoItem item
		{
			get { return _item; }
			set { _item = value; }
		}
		private IExtension extensionObject;


		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
