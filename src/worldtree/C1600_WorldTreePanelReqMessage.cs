/*
 * Has no fields of its own, so it serializes to an empty body; its only state is the extension
 * store for unknown tags.
 */
using System;
using ProtoBuf;

namespace worldtree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1600_WorldTreePanelReqMessage")]
	public class C1600_WorldTreePanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1600_WorldTreePanelReqMessage() {}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
}
