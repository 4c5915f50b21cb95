/*
 * Empty request contract for protobuf-net; it writes no bytes, and unknown fields it receives are
 * held in the extension object.
 */
using System;
using ProtoBuf;

namespace arena_team
{
	[Serializable, ProtoContract(Name = @"C3000_ArenaTeamPanelReqMessage")]
	public class C3000_ArenaTeamPanelReqMessage : IExtensible
	{
		
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
