/*
 * Protobuf-net nested message with four ints: consumeAttriType, consumeAttriValue, exp and dkp. It
 * appears in the list of GuildDonateConsumeRespMessage. Each int is a TwosComplement varint that
 * is left out when it is 0.
 */
namespace guilddonate
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"GuildDonateConsumeItem")]
	public partial class GuildDonateConsumeItem : IExtensible
	{
		public GuildDonateConsumeItem() {}
		
		/// <summary>
		/// Paired with consumeAttriValue; nothing here checks that the two are set together.
		/// </summary>
		private int _consumeAttriType = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"consumeAttriType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int consumeAttriType
		{
			get { return _consumeAttriType; }
			set { _consumeAttriType = value; }
		}
		private int _consumeAttriValue = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"consumeAttriValue", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int consumeAttriValue
		{
			get { return _consumeAttriValue; }
			set { _consumeAttriValue = value; }
		}
		/// <summary>
		/// A negative exp encodes as a ten-byte varint; zero is not written at all.
		/// </summary>
		private int _exp = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		/// <summary>
		/// Field 4; like the others, a reader sees 0 when it is absent.
		/// </summary>
		private int _dkp = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"dkp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int dkp
		{
			get { return _dkp; }
			set { _dkp = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
