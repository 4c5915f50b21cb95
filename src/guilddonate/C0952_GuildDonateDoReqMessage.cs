/*
 * Protobuf-net request carrying two ints, id and attrType.
 */
namespace guilddonate
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C0952_GuildDonateDoReqMessage")]
	public partial class C0952_GuildDonateDoReqMessage : IExtensible
	{
		public C0952_GuildDonateDoReqMessage() {}
		
		/// <summary>
		/// Omitted when it is 0, like attrType below.
		/// </summary>
		private int _id = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Sent as a varint under tag 2; the serializer checks no range.
		/// </summary>
		private int _attrType = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"attrType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int attrType
		{
			get { return _attrType; }
			set { _attrType = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
