/*
 * Response message made of six repeated lists, one int and two strings. The attribute and goods
 * lists come in pairs on tags 1–2, 4–5 and 6–7, proGold is on tag 3, and desc and proDesc are on
 * tags 8 and 9. Members are declared interleaved with their backing fields, but protobuf-net
 * writes them in tag order, so the source order has no effect on the encoding. The lists are
 * readonly and exposed only through getters, so the serializer adds decoded items into the
 * existing instances instead of assigning new lists.
 */
using System;
namespace equip
{
	[global::ProtoBuf.ProtoContract(Name = "C0208_RebornReturnRespMessage")]
	[global::System.Serializable]
	public class C0208_RebornReturnRespMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Created once and never replaced. Callers fill it with Add, and merging a second payload
		/// into the same object appends to it rather than overwriting it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<common.AttriTypeValueItem> _conAttrList = new global::System.Collections.Generic.List<common.AttriTypeValueItem>();

		/// <summary>
		/// A list has no IsRequired or DefaultValue. An empty list writes nothing, and each element
		/// is written as its own length-delimited entry under tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = "conAttrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.AttriTypeValueItem> conAttrList
		{
			get { return this._conAttrList; }
		}

		private readonly global::System.Collections.Generic.List<common.GoodsItem> _conGoodsList = new global::System.Collections.Generic.List<common.GoodsItem>();

		[global::ProtoBuf.ProtoMember(2, Name = "conGoodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.GoodsItem> conGoodsList
		{
			get { return this._conGoodsList; }
		}

		private int _proGold;

		/// <summary>
		/// A proGold of 0 is skipped when serializing because it equals the declared default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "proGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int proGold
		{
			get { return this._proGold; }
			set { this._proGold = value; }
		}

		private readonly global::System.Collections.Generic.List<common.AttriTypeValueItem> _attrList = new global::System.Collections.Generic.List<common.AttriTypeValueItem>();

		[global::ProtoBuf.ProtoMember(4, Name = "attrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.AttriTypeValueItem> attrList
		{
			get { return this._attrList; }
		}

		private readonly global::System.Collections.Generic.List<common.GoodsItem> _goodsList = new global::System.Collections.Generic.List<common.GoodsItem>();

		[global::ProtoBuf.ProtoMember(5, Name = "goodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.GoodsItem> goodsList
		{
			get { return this._goodsList; }
		}

		private readonly global::System.Collections.Generic.List<common.AttriTypeValueItem> _proAttrList = new global::System.Collections.Generic.List<common.AttriTypeValueItem>();

		[global::ProtoBuf.ProtoMember(6, Name = "proAttrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.AttriTypeValueItem> proAttrList
		{
			get { return this._proAttrList; }
		}

		private readonly global::System.Collections.Generic.List<common.GoodsItem> _proGoodsList = new global::System.Collections.Generic.List<common.GoodsItem>();

		[global::ProtoBuf.ProtoMember(7, Name = "proGoodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.GoodsItem> proGoodsList
		{
			get { return this._proGoodsList; }
		}

		/// <summary>
		/// Starts empty to agree with DefaultValue(""), so an unset desc is not written.
		/// </summary>
		private string _desc = string.Empty;

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return this._desc; }
			set { this._desc = value; }
		}

		private string _proDesc = string.Empty;

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "proDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string proDesc
		{
			get { return this._proDesc; }
			set { this._proDesc = value; }
		}

		/// <summary>
		/// Declared after the members, but the order of fields in the class has no bearing on the
		/// wire format.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}
