/*
 * Empty request for protobuf-net: it declares no fields, so it serializes to zero bytes. Any
 * fields it receives are held only in the extension object.
 */
using System;
using ProtoBuf;
namespace glyphs
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0505_GlyphsTradeReqMessage")]
	public partial class C0505_GlyphsTradeReqMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The only field, used by the IExtensible hooks.
		/// </summary>
		private IExtension extensionObject;
		public C0505_GlyphsTradeReqMessage() {}
		
		#region IExtensible Members
		private IExtension GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return GetExtensionObject(createIfMissing); }
		#endregion
	}
	
}
