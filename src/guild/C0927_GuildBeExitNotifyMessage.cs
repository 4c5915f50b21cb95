/*
 * Defines a protobuf-net message with no declared fields, so an instance serializes to nothing
 * beyond any unknown fields kept in its extension object.
 */
namespace guild
{
	using System;
	
	using ProtoBuf;
	
		[global::ProtoBuf.ProtoContract(Name="C0927_GuildBeExitNotifyMessage")]
		[Serializable]
		public class C0927_GuildBeExitNotifyMessage : global::ProtoBuf.IExtensible
		{
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
		}
	
}
