/*
 * Smelt request whose only content is a repeated string field, glyphsIdList, at field 1.
 * protobuf-net writes one length-prefixed string per entry, in list order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace glyphs
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0508_GlyphsSmeltReqMessage")]
	public partial class C0508_GlyphsSmeltReqMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Readonly and created up front, so it is never null. Callers fill it in place, and an
		/// empty list sends no bytes at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _glyphsIdList = new global::System.Collections.Generic.List<string>();
		private IExtension extensionObject;
		public C0508_GlyphsSmeltReqMessage() {}
		
		[global::ProtoBuf.ProtoMember(1, Name="glyphsIdList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> glyphsIdList
		{
			get { return _glyphsIdList; }
		}
		#region IExtensible Members
		private IExtension GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return GetExtensionObject(createIfMissing); }
		#endregion
	}
	
}
