/*
 * Protobuf-net contract that declares no members, so its serialized form is empty apart from any
 * extension tags it carries.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

using build;
namespace build
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0306_BuildReduceTimeReqMessage")]
	public class C0306_BuildReduceTimeReqMessage : global::ProtoBuf.IExtensible
	{
		public C0306_BuildReduceTimeReqMessage(){}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
