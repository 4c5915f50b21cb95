/*
 * Request contract without fields; it encodes to nothing, and any unknown tags it receives are
 * preserved in the extension object.
 */
using System;
using ProtoBuf;

namespace arena_team
{
	[Serializable, ProtoContract(Name = @"C3004_ArenaTeamRivalsReqMessage")]
	public class C3004_ArenaTeamRivalsReqMessage : IExtensible
	{
		
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
