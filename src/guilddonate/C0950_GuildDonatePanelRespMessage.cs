/*
 * Protobuf-net reply with two optional nested messages, a GuildTechnologyItem and a
 * GuildDonateCountItem, each null unless present.
 */
namespace guilddonate
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C0950_GuildDonatePanelRespMessage")]
	public partial class C0950_GuildDonatePanelRespMessage : IExtensible
	{
		public C0950_GuildDonatePanelRespMessage() {}
		
		/// <summary>
		/// Stays null when field 1 is missing, so readers must check it before reading its id or
		/// level.
		/// </summary>
		private GuildTechnologyItem _guildLevelTeach = null;
		[ProtoMember(1, IsRequired = false, Name=@"guildLevelTeach", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GuildTechnologyItem guildLevelTeach
		{
			get { return _guildLevelTeach; }
			set { _guildLevelTeach = value; }
		}
		/// <summary>
		/// Written as field 2 only when it is not null.
		/// </summary>
		private GuildDonateCountItem _countItem = null;
		[ProtoMember(2, IsRequired = false, Name=@"countItem", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GuildDonateCountItem countItem
		{
			get { return _countItem; }
			set { _countItem = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
