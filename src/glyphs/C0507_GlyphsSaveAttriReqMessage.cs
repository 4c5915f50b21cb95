/*
 * Request holding heroId and holeId as protobuf-net fields 1 and 2, with unknown fields kept
 * through the IExtensible hooks. Its bytes match those of the other hero-and-hole requests, such
 * as C0506_GlyphsBaptizeReqMessage.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace glyphs
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0507_GlyphsSaveAttriReqMessage")]
	public partial class C0507_GlyphsSaveAttriReqMessage : global::ProtoBuf.IExtensible
	{
		private int _heroId;
		private int _holeId;
		private IExtension extensionObject;
		public C0507_GlyphsSaveAttriReqMessage() {}
		
		/// <summary>
		/// Varint-encoded; a value of 0 is the default and produces no bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int heroId
		{
			get { return _heroId; }
			set { _heroId = value; }
		}
		/// <summary>
		/// As with heroId, nothing here checks the range.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="holeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int holeId
		{
			get { return _holeId; }
			set { _holeId = value; }
		}
		#region IExtensible Members
		private IExtension GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return GetExtensionObject(createIfMissing); }
		#endregion
	}
	
}
