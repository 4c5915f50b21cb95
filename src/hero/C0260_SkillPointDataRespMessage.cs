/*
 * Declares C0260_SkillPointDataRespMessage, a single contract holding the current skill point
 * count, an int cooldown value and a long renew time. Its curSkillPoint and skillPointRenewTime
 * match fields 5 and 6 of C0256_HeroSkillLevelUpRespMessage by name and type, but here they sit at
 * tags 1 and 3. Each field is an optional varint, so a zero is left off the wire and decodes back
 * as zero.
 */
using System;
using System.Collections.Generic;
using float_t = System.Single;
using double_t = System.Double;
using pos_t = System.Double;
using vec_t = UnityEngine.Vector3;
using quat_t = UnityEngine.Quaternion;
using Map = System.Collections.IDictionary;
namespace 
hero
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0260_SkillPointDataRespMessage")]
	public partial class C0260_SkillPointDataRespMessage : global::ProtoBuf.IExtensible
	{
		private int _curSkillPoint;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curSkillPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int curSkillPoint
		{
			get { return _curSkillPoint; }
			set { _curSkillPoint = value; }
		}
		/// <summary>
		/// skillPointCd is an int while the renew time next to it is a long. This class does not
		/// define the unit of either value.
		/// </summary>
		private int _skillPointCd;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillPointCd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int skillPointCd
		{
			get { return _skillPointCd; }
			set { _skillPointCd = value; }
		}
		private long _skillPointRenewTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skillPointRenewTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(long))]
		public long skillPointRenewTime
		{
			get { return _skillPointRenewTime; }
			set { _skillPointRenewTime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
