/*
 * Request message with no fields, so it serializes to zero bytes unless it holds extension data.
 */
namespace guilddonate
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C0950_GuildDonatePanelReqMessage")]
	public partial class C0950_GuildDonatePanelReqMessage : IExtensible
	{
		public C0950_GuildDonatePanelReqMessage() {}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
