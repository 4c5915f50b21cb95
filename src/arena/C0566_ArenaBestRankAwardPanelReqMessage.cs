/*
 * Request contract with no fields of its own; it encodes to an empty payload, and any unknown
 * fields read in are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace arena
{
	[Serializable, ProtoContract(Name = @"C0566_ArenaBestRankAwardPanelReqMessage")]
	public class C0566_ArenaBestRankAwardPanelReqMessage : IExtensible
	{
		
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
