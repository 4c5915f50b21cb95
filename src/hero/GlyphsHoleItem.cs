/*
 * Declares GlyphsHoleItem, a protobuf-net contract with three ints under tags 1 to 3: a hole id, a
 * level and an experience value. It has no list fields, so it encodes as at most three varint
 * fields plus any unknown tags kept in its extension object.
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
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GlyphsHoleItem")]
	public partial class GlyphsHoleItem : global::ProtoBuf.IExtensible
	{
		private int _holeId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"holeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int holeId
		{
			get { return _holeId; }
			set { _holeId = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// expValue is stored separately from level; this class neither links the two nor caps
		/// either value.
		/// </summary>
		private int _expValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int expValue
		{
			get { return _expValue; }
			set { _expValue = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
