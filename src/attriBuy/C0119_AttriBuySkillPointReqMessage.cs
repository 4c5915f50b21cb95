/*
 * Declares an empty protobuf-net message whose encoded form carries no fields; any incoming fields
 * are kept in the extension store.
 */
namespace attriBuy
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"C0119_AttriBuySkillPointReqMessage")]
	public class C0119_AttriBuySkillPointReqMessage : IExtensible
	{
		public C0119_AttriBuySkillPointReqMessage() {}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
