/*
 * Protobuf-net contract for one entry of the C0850_ChargeMoneyListRespMessage list: four ints and
 * two strings, all optional, plus extension storage. Tags 1 to 6 identify the members on the wire,
 * independent of the order they are declared in.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

using charge;
namespace charge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ChargeInfoItem")]
	public class ChargeInfoItem : global::ProtoBuf.IExtensible
	{
		public ChargeInfoItem(){}
		
		private int _rechargeMoney = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="rechargeMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rechargeMoney
		{
			get { return _rechargeMoney; }
			set { _rechargeMoney = value; }
		}

		private int _icon = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}

		/// <summary>
		/// Zero matches the DefaultValue and is not written, so a price of 0 and a missing price
		/// read back the same.
		/// </summary>
		private int _price = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}

		/// <summary>
		/// Declared before recommend but numbered 5; protobuf-net matches fields by tag, so moving
		/// declarations changes nothing on the wire, while changing a tag does.
		/// </summary>
		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private int _recommend = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="recommend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recommend
		{
			get { return _recommend; }
			set { _recommend = value; }
		}

		/// <summary>
		/// An empty string matches DefaultValue("") and is omitted, and the getter returns
		/// string.Empty, not null, on a fresh item.
		/// </summary>
		private string _moneyId = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="moneyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string moneyId
		{
			get { return _moneyId; }
			set { _moneyId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
