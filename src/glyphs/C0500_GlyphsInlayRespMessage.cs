/*
 * Response carrying an integer result at field 1 and a string info at field 2 through
 * protobuf-net. Unrecognised fields are retained by the IExtensible hooks so they can be written
 * out again.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace glyphs
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0500_GlyphsInlayRespMessage")]
	public partial class C0500_GlyphsInlayRespMessage : global::ProtoBuf.IExtensible
	{
		private int _result;
		private string _info = string.Empty;
		private IExtension extensionObject;
		public C0500_GlyphsInlayRespMessage() {}
		
		/// <summary>
		/// A result of 0 matches the default and is not written; a negative result costs ten bytes
		/// because TwosComplement uses plain varints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// When left empty, info is omitted from the output.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		#region IExtensible Members
		private IExtension GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return GetExtensionObject(createIfMissing); }
		#endregion
	}
}
