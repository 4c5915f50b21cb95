/*
 * Smelt response with three optional fields for protobuf-net: an integer result, a string info and
 * a bool crit at fields 1 to 3. Values equal to their defaults (0, empty or false) are not
 * written, and unknown fields are kept by the IExtensible hooks.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace glyphs
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0508_GlyphsSmeltRespMessage")]
	public partial class C0508_GlyphsSmeltRespMessage : global::ProtoBuf.IExtensible
	{
		private int _result;
		private string _info = string.Empty;
		private bool _crit;
		private IExtension extensionObject;
		public C0508_GlyphsSmeltRespMessage() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Sent as a varint of 0 or 1. False is omitted, so a reader cannot tell an explicit false
		/// from an absent field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="crit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool crit
		{
			get { return _crit; }
			set { _crit = value; }
		}
		#region IExtensible Members
		private IExtension GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return GetExtensionObject(createIfMissing); }
		#endregion
	}
	
}
