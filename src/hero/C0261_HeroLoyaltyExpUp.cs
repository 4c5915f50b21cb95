/*
 * Declares only the request contract for C0261. It carries a hero id and a food id as int varints
 * under tags 1 and 2, and each is left off the wire when it is 0.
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
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0261_HeroLoyaltyExpUpReqMessage")]
	public partial class C0261_HeroLoyaltyExpUpReqMessage : global::ProtoBuf.IExtensible
	{
		private int _heroId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int heroId
		{
			get { return _heroId; }
			set { _heroId = value; }
		}
		/// <summary>
		/// A foodId of 0 and a missing tag 2 decode identically, so the receiver gets 0 either way.
		/// </summary>
		private int _foodId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"foodId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int foodId
		{
			get { return _foodId; }
			set { _foodId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
