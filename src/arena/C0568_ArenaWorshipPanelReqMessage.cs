/*
 * Request contract with no declared members; an instance encodes to zero bytes, and unrecognized
 * fields are kept in its extension object.
 */
using System;
using ProtoBuf;

namespace arena
{
	[Serializable, ProtoContract(Name = @"C0568_ArenaWorshipPanelReqMessage")]
	public class C0568_ArenaWorshipPanelReqMessage : IExtensible
	{
		
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
