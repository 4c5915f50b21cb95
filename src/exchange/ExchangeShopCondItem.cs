/*
 * Nested message holding three ints, curValue, condValue and compareType, on tags 1 to 3. It is
 * the element type of ExchangeShopItem.condItems and performs no comparison itself.
 */
using System;
namespace exchange
{
	[global::ProtoBuf.ProtoContract(Name = "ExchangeShopCondItem")]
	[global::System.Serializable]
	public class ExchangeShopCondItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// All three fields default to 0 and are omitted when 0, so a condition whose values are
		/// all zero encodes to an empty message.
		/// </summary>
		private int _curValue;
		private int _condValue;
		/// <summary>
		/// compareType is held as a raw int. No code in this class uses it to relate curValue to
		/// condValue.
		/// </summary>
		private int _compareType;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "curValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curValue
		{
			get { return this._curValue; }
			set { this._curValue = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "condValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condValue
		{
			get { return this._condValue; }
			set { this._condValue = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "compareType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int compareType
		{
			get { return this._compareType; }
			set { this._compareType = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}
