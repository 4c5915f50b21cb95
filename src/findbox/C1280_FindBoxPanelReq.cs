/*
 * Request message with no fields of its own. It serializes to zero bytes, and any tags a peer
 * sends are kept in the extension store.
 */
using System;
namespace findbox
{
	[global::ProtoBuf.ProtoContract(Name = "C1280_FindBoxPanelReqMessage")]
	[global::System.Serializable]
	public class C1280_FindBoxPanelReqMessage : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
