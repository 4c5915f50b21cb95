/*
 * Protobuf-net request carrying a single int id.
 */
namespace guilddonate
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C0953_GuildDonateConsumeReqMessage")]
	public partial class C0953_GuildDonateConsumeReqMessage : IExtensible
	{
		public C0953_GuildDonateConsumeReqMessage() {}
		
		/// <summary>
		/// An id of 0 matches the DefaultValue and is not written, so the message is then empty on
		/// the wire.
		/// </summary>
		private int _id = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
