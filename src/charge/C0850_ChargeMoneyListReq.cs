/*
 * Protobuf-net contract with no declared members, so it serializes to an empty message except for
 * any extension tags kept in extensionObject.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

using charge;
namespace charge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0850_ChargeMoneyListReqMessage")]
	public class C0850_ChargeMoneyListReqMessage : global::ProtoBuf.IExtensible
	{
		public C0850_ChargeMoneyListReqMessage(){}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
