/*
 * Nested message describing one exchange entry. It has an itemId on tag 1, consume goods and
 * attribute lists on tags 2 and 3, gain goods and attribute lists on tags 4 and 5, and a list of
 * ExchangeShopCondItem conditions on tag 6. It is the element type of
 * C1750_ExchangeShopPanelRespMessage.items. The five lists are readonly and getter-only, so the
 * serializer fills them in place.
 */
using System;
namespace exchange
{
	[global::ProtoBuf.ProtoContract(Name = "ExchangeShopItem")]
	[global::System.Serializable]
	public class ExchangeShopItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Backing field for itemId, whose property is declared last. protobuf-net still writes it
		/// first because it has the lowest tag.
		/// </summary>
		private int _itemId;
		private readonly global::System.Collections.Generic.List<common.GoodsItem> _consumeGoodsItems = new global::System.Collections.Generic.List<common.GoodsItem>();

		[global::ProtoBuf.ProtoMember(2, Name = "consumeGoodsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.GoodsItem> consumeGoodsItems
		{
			get { return this._consumeGoodsItems; }
		}

		private readonly global::System.Collections.Generic.List<common.AttriTypeValueItem> _consumeAttrItems = new global::System.Collections.Generic.List<common.AttriTypeValueItem>();

		[global::ProtoBuf.ProtoMember(3, Name = "consumeAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.AttriTypeValueItem> consumeAttrItems
		{
			get { return this._consumeAttrItems; }
		}

		private readonly global::System.Collections.Generic.List<common.GoodsItem> _gainGoodsItems = new global::System.Collections.Generic.List<common.GoodsItem>();

		[global::ProtoBuf.ProtoMember(4, Name = "gainGoodsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.GoodsItem> gainGoodsItems
		{
			get { return this._gainGoodsItems; }
		}

		private readonly global::System.Collections.Generic.List<common.AttriTypeValueItem> _gainAttrItems = new global::System.Collections.Generic.List<common.AttriTypeValueItem>();

		[global::ProtoBuf.ProtoMember(5, Name = "gainAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.AttriTypeValueItem> gainAttrItems
		{
			get { return this._gainAttrItems; }
		}

		/// <summary>
		/// Each condition is a full nested message, written length-delimited under tag 6. An empty
		/// list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ExchangeShopCondItem> _condItems = new global::System.Collections.Generic.List<ExchangeShopCondItem>();

		[global::ProtoBuf.ProtoMember(6, Name = "condItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ExchangeShopCondItem> condItems
		{
			get { return this._condItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// Declared after GetExtensionObject, yet it is tag 1. Moving it in the source changes
		/// nothing on the wire, but changing the number would.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemId
		{
			get { return this._itemId; }
			set { this._itemId = value; }
		}
	}
	
}
