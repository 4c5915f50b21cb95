/*
 * Entry with three integers, id, num and limit, which protobuf-net writes as fields 1 to 3. It
 * carries no list or string, only varints, and fields it does not know are kept by the IExtensible
 * hooks.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace goldenminer
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GoldenMinerItem")]
	public partial class GoldenMinerItem : global::ProtoBuf.IExtensible
	{
		private int _id;
		private int _num;
		private int _limit;
		private IExtension extensionObject;
		public GoldenMinerItem() {}
		
		/// <summary>
		/// Each integer is a plain varint and is skipped when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		/// <summary>
		/// num and limit are independent fields. Nothing here keeps num within limit, so a message
		/// may hold num above limit.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int limit
		{
			get { return _limit; }
			set { _limit = value; }
		}
		#region IExtensible Members
		private IExtension GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return GetExtensionObject(createIfMissing); }
		#endregion
	}
	
}
