/*
 * Declares HeroHpItem, a two-field protobuf-net contract pairing a hero id with a current HP value
 * under tags 1 and 2. Both are int varints and are left off the wire when they are 0.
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
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroHpItem")]
	public partial class HeroHpItem : global::ProtoBuf.IExtensible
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
		/// A curHP of 0 is not written, so a decoded item without tag 2 reports 0 HP, the same as
		/// an explicit zero.
		/// </summary>
		private int _curHP;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int curHP
		{
			get { return _curHP; }
			set { _curHP = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
