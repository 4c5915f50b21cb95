/*
 * Protobuf-net nested message holding two ints, donateCount and maxDonateCount. It is used by the
 * panel, donate and consume replies.
 */
namespace guilddonate
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"GuildDonateCountItem")]
	public partial class GuildDonateCountItem : IExtensible
	{
		public GuildDonateCountItem() {}
		
		/// <summary>
		/// Nothing in this class keeps donateCount at or below maxDonateCount; the two setters are
		/// independent.
		/// </summary>
		private int _donateCount = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"donateCount", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int donateCount
		{
			get { return _donateCount; }
			set { _donateCount = value; }
		}
		/// <summary>
		/// A max of 0 is omitted on the wire and reads back as 0.
		/// </summary>
		private int _maxDonateCount = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"maxDonateCount", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int maxDonateCount
		{
			get { return _maxDonateCount; }
			set { _maxDonateCount = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
