/*
 * Declares the request and response pair for message C0255 as protobuf-net contracts. The request
 * carries three ints under tags 1 to 3: a hero id, a goods id and a count. The response returns a
 * result code, an info string and two ints named heroLevel and heroExp. The classes only hold
 * values, and protobuf-net reads their attributes to encode and decode them.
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
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0255_HeroEatExpReqMessage")]
	public partial class C0255_HeroEatExpReqMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// All three request ints default to 0 and are left off the wire when they are 0, so a
		/// decoder cannot tell an explicit 0 from an unset field.
		/// </summary>
		private int _heroId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int heroId
		{
			get { return _heroId; }
			set { _heroId = value; }
		}
		private int _goodsId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}
		private int _goodsNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int goodsNum
		{
			get { return _goodsNum; }
			set { _goodsNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0255_HeroEatExpRespMessage")]
	public partial class C0255_HeroEatExpRespMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Tag numbering restarts at 1 in the response, because tags are scoped to each contract;
		/// result here does not clash with heroId in the request.
		/// </summary>
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Initialised to the empty string, so info is not null after construction, or after
		/// decoding a message that lacks tag 2, unless code assigns null.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _heroLevel;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int heroLevel
		{
			get { return _heroLevel; }
			set { _heroLevel = value; }
		}
		private int _heroExp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"heroExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int heroExp
		{
			get { return _heroExp; }
			set { _heroExp = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
