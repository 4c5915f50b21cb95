/*
 * Declares the request and response contracts for C0258, whose contract names say
 * HeroCommonChipExchange. The request carries a target chip id and a count, and the response
 * carries a status code and info text. Unlike C0255 to C0257, the first response field is named
 * status rather than result, though it keeps tag 1 and int varint encoding.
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
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0258_HeroCommonChipExchangeReqMessage")]
	public partial class C0258_HeroCommonChipExchangeReqMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Tag 1 uses varint encoding, so a targetChipId of 300 is written as the key 0x08 followed
		/// by 0xAC 0x02, two bytes for the value.
		/// </summary>
		private int _targetChipId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetChipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int targetChipId
		{
			get { return _targetChipId; }
			set { _targetChipId = value; }
		}
		/// <summary>
		/// num defaults to 0, and at that value it is not written.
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
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0258_HeroCommonChipExchangeRespMessage")]
	public partial class C0258_HeroCommonChipExchangeRespMessage : global::ProtoBuf.IExtensible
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
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
