/*
 * Protobuf-net reply holding a repeated list of GuildTechnologyItem messages.
 */
namespace guilddonate
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C0951_GuildTechnologyInfoRespMessage")]
	public partial class C0951_GuildTechnologyInfoRespMessage : IExtensible
	{
		public C0951_GuildTechnologyInfoRespMessage() {}
		
		/// <summary>
		/// Readonly, so deserialization appends to this instance. Each element is a length-prefixed
		/// nested message under tag 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GuildTechnologyItem> _technologyList = new global::System.Collections.Generic.List<GuildTechnologyItem>();
		[ProtoMember(1, Name=@"technologyList", DataFormat = DataFormat.Default)]
		public List<GuildTechnologyItem> technologyList
		{
			get { return _technologyList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
