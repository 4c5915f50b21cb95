/*
 * Defines a protobuf-net message that declares no fields, so it serializes to nothing apart from
 * unknown fields kept in its extension object.
 */
namespace guildcopy
{
	using System;
	
	using ProtoBuf;
	
		[global::ProtoBuf.ProtoContract(Name="C2000_GuildCopyPanelReqMessage")]
		[Serializable]
		public class C2000_GuildCopyPanelReqMessage : global::ProtoBuf.IExtensible
		{
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
		}
	
}
