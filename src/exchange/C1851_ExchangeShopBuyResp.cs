/*
 * Response message with a result code on tag 1 and an info string on tag 2. Each is optional and
 * is left out when it equals 0 or the empty string respectively.
 */
using System;
namespace exchange
{
	[global::ProtoBuf.ProtoContract(Name = "C1751_ExchangeShopBuyRespMessage")]
	[global::System.Serializable]
	public class C1751_ExchangeShopBuyRespMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Plain varint, so a negative result takes ten bytes on the wire.
		/// </summary>
		private int _result;
		private string _info = string.Empty;
		private global::ProtoBuf.IExtension extensionObject;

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

		/// <summary>
		/// Keeps unrecognised tags for the next serialize.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}
