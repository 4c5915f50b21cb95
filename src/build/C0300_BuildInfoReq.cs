/*
 * Protobuf-net contract with no declared members, so it serializes to an empty message; any tags
 * received are kept in the lazily created extension object.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

using build;
namespace build
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0300_BuildInfoReqMessage")]
	public class C0300_BuildInfoReqMessage : global::ProtoBuf.IExtensible
	{
		public C0300_BuildInfoReqMessage(){}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
