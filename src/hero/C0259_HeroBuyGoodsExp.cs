/*
 * Declares the request and response contracts for C0259. The request sends a goods id and a count,
 * and the response reports a status code, info text and the goods id again under tag 3. Scalars at
 * their default value are not written, so a response with status 0 and empty info encodes only
 * goodsId, if that is non-zero.
 */
using System;
using System.Collections.Generic;
using float_t = System.Single;
using double_t = System.Double;
using pos_t = System.Double;
using vec_t = UnityEngine.Vector3;
using quat_t = UnityEngine.Quaternion;
using Map = System.Collections.IDictionary;

namespace hero {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0259_HeroBuyGoodsExpReqMessage")]
	public partial class C0259_HeroBuyGoodsExpReqMessage : global::ProtoBuf.IExtensible
	{
		private int _goodsId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}
		/// <summary>
		/// num is an int, so it cannot hold a count beyond 2,147,483,647.
		/// </summary>
		private int _num;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0259_HeroBuyGoodsExpRespMessage")]
	public partial class C0259_HeroBuyGoodsExpRespMessage : global::ProtoBuf.IExtensible
	{
		private int _status;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Response tag 3 holds goodsId, while the request keeps goodsId at tag 1, because the two
		/// contracts number their fields independently.
		/// </summary>
		private int _goodsId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
