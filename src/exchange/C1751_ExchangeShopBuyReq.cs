/*
 * Request message with a shop id on tag 1 and an item id on tag 2. Both are optional varints with
 * zero defaults, so a zero id sends no tag.
 */
using System;
namespace exchange
{
	[global::ProtoBuf.ProtoContract(Name = "C1751_ExchangeShopBuyReqMessage")]
	[global::System.Serializable]
	public class C1751_ExchangeShopBuyReqMessage : global::ProtoBuf.IExtensible
	{
		private int _shopId;
		private int _itemId;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return this._shopId; }
			set { this._shopId = value; }
		}

		/// <summary>
		/// Both ids are stored as given. Nothing in this class checks that itemId belongs to the
		/// shop given by shopId.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemId
		{
			get { return this._itemId; }
			set { this._itemId = value; }
		}

		/// <summary>
		/// Extension store for tags the message does not define, kept across a round-trip.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}
