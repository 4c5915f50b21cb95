/*
 * Single-field request message carrying shopId on tag 1 as an optional varint, plus an extension
 * store for unknown tags.
 */
using System;
namespace exchange
{
	[global::ProtoBuf.ProtoContract(Name = "C1750_ExchangeShopPanelReqMessage")]
	[global::System.Serializable]
	public class C1750_ExchangeShopPanelReqMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A shopId of 0 is not written, so the receiver sees no tag and falls back to 0.
		/// </summary>
		private int _shopId;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return this._shopId; }
			set { this._shopId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}
