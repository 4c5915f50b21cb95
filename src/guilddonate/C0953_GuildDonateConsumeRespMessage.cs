/*
 * Protobuf-net reply combining an optional GuildTechnologyItem, an optional GuildDonateCountItem
 * and a repeated list of GuildDonateConsumeItem entries.
 */
namespace guilddonate
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C0953_GuildDonateConsumeRespMessage")]
	public partial class C0953_GuildDonateConsumeRespMessage : IExtensible
	{
		public C0953_GuildDonateConsumeRespMessage() {}
		
		private GuildTechnologyItem _techItem = null;
		[ProtoMember(1, IsRequired = false, Name=@"techItem", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GuildTechnologyItem techItem
		{
			get { return _techItem; }
			set { _techItem = value; }
		}
		/// <summary>
		/// The wire uses field number 2. The Name text only affects schema and name-based tools, so
		/// countItme stays compatible as long as the number is unchanged.
		/// </summary>
		private GuildDonateCountItem _countItme = null;
		[ProtoMember(2, IsRequired = false, Name=@"countItme", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GuildDonateCountItem countItme
		{
			get { return _countItme; }
			set { _countItme = value; }
		}
		/// <summary>
		/// Created once and filled by Add during deserialization. The member is not packed, so each
		/// entry is written as a separate nested message under tag 3.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GuildDonateConsumeItem> _consumeItem = new global::System.Collections.Generic.List<GuildDonateConsumeItem>();
		[ProtoMember(3, Name=@"consumeItem", DataFormat = DataFormat.Default)]
		public List<GuildDonateConsumeItem> consumeItem
		{
			get { return _consumeItem; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
