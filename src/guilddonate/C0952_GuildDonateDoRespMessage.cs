/*
 * Protobuf-net reply with an int status, an info string, and optional nested GuildTechnologyItem
 * and GuildDonateCountItem messages.
 */
namespace guilddonate
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C0952_GuildDonateDoRespMessage")]
	public partial class C0952_GuildDonateDoRespMessage : IExtensible
	{
		public C0952_GuildDonateDoRespMessage() {}
		
		/// <summary>
		/// A status of 0 is not written; a receiver reads it back as 0 either way.
		/// </summary>
		private int _status = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		private string _info = string.Empty;
		[ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Null unless field 3 is present, so readers must check it before use.
		/// </summary>
		private GuildTechnologyItem _technologyInfo = null;
		[ProtoMember(3, IsRequired = false, Name=@"technologyInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public GuildTechnologyItem technologyInfo
		{
			get { return _technologyInfo; }
			set { _technologyInfo = value; }
		}
		/// <summary>
		/// Shares the GuildDonateCountItem type with the panel reply, so the same count fields come
		/// back here.
		/// </summary>
		private GuildDonateCountItem _countItem = null;
		[ProtoMember(4, IsRequired = false, Name=@"countItem", DataFormat = DataFormat.Default)]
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
