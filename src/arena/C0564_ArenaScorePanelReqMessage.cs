/*
 * Field-less protobuf-net request contract; it serializes to zero bytes, and unknown incoming
 * fields are held by the extension object.
 */
using System;
using ProtoBuf;

namespace arena
{
	[Serializable, ProtoContract(Name = @"C0564_ArenaScorePanelReqMessage")]
	public class C0564_ArenaScorePanelReqMessage : IExtensible
	{
		
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
