/*
 * Response with five optional fields for protobuf-net: result, info, num, strengthCurNum and
 * strengthMaxNum at field numbers 1 to 5. Every integer is a plain varint, and any field left at 0
 * or empty is skipped when writing, so a minimal reply may be only a few bytes. Unknown fields
 * survive through the IExtensible hooks.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace glyphs
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0503_GlyphsStrengRespMessage")]
	public partial class C0503_GlyphsStrengRespMessage : global::ProtoBuf.IExtensible
	{
		private int _result;
		private string _info = string.Empty;
		private int _num;
		private int _strengthCurNum;
		private int _strengthMaxNum;
		private IExtension extensionObject;
		public C0503_GlyphsStrengRespMessage() {}
		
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
		/// num is field 3, placed between info and the strength pair.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		/// <summary>
		/// strengthCurNum and strengthMaxNum are separate values. Nothing here ties the current
		/// count to the maximum, so a message may carry a current value above it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="strengthCurNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int strengthCurNum
		{
			get { return _strengthCurNum; }
			set { _strengthCurNum = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="strengthMaxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int strengthMaxNum
		{
			get { return _strengthMaxNum; }
			set { _strengthMaxNum = value; }
		}
		#region IExtensible Members
		private IExtension GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return GetExtensionObject(createIfMissing); }
		#endregion
	}
	
}
