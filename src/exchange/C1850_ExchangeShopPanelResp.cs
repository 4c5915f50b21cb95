/*
 * Response message listing a shop's contents. It holds a result code and info text, a repeated
 * list of ExchangeShopItem entries on tag 3, the shop name, a showAttrType int, and a repeated int
 * list, showGoodsList, on tag 6. The two lists are created once in readonly fields and filled in
 * place by the serializer. Each ExchangeShopItem is decoded as a nested message with its own tags.
 */
using System;
namespace exchange
{
	[global::ProtoBuf.ProtoContract(Name = "C1750_ExchangeShopPanelRespMessage")]
	[global::System.Serializable]
	public class C1750_ExchangeShopPanelRespMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Named result here, where several other responses use status. The encoding is the same: a
		/// varint on tag 1, omitted when 0.
		/// </summary>
		private int _result;
		private string _info = string.Empty;
		private readonly global::System.Collections.Generic.List<ExchangeShopItem> _items = new global::System.Collections.Generic.List<ExchangeShopItem>();
		private string _exchangeShopName = string.Empty;
		private int _showAttrType;
		private readonly global::System.Collections.Generic.List<int> _showGoodsList = new global::System.Collections.Generic.List<int>();

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return this._result; }
			set { this._result = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return this._info; }
			set { this._info = value; }
		}

		[global::ProtoBuf.ProtoMember(3, Name = "items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ExchangeShopItem> items
		{
			get { return this._items; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "exchangeShopName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string exchangeShopName
		{
			get { return this._exchangeShopName; }
			set { this._exchangeShopName = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "showAttrType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int showAttrType
		{
			get { return this._showAttrType; }
			set { this._showAttrType = value; }
		}

		/// <summary>
		/// Not marked IsPacked, so protobuf-net writes every int as its own tag-6 varint. For
		/// example, three entries produce three separate tag-value pairs, and an empty list
		/// produces none.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name = "showGoodsList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> showGoodsList
		{
			get { return this._showGoodsList; }
		}

		/// <summary>
		/// Unknown tags round-trip through this store rather than being discarded on read.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}
