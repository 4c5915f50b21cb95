/*
 * Request message with no fields, so it serializes to zero bytes unless it holds extension data.
 */
namespace guildlucky
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C0936_LuckyPanelReqMessage")]
	public partial class C0936_LuckyPanelReqMessage : IExtensible
	{
		public C0936_LuckyPanelReqMessage() {}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
