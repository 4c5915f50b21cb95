/*
 * Request with three integers, heroId, holeId and oneKey, which protobuf-net writes as fields 1 to
 * 3. It extends the two-integer hero-and-hole shape with a third varint, and fields it does not
 * know are kept by the IExtensible hooks.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace glyphs
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0503_GlyphsStrengReqMessage")]
	public partial class C0503_GlyphsStrengReqMessage : global::ProtoBuf.IExtensible
	{
		private int _heroId;
		private int _holeId;
		private int _oneKey;
		private IExtension extensionObject;
		public C0503_GlyphsStrengReqMessage() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int heroId
		{
			get { return _heroId; }
			set { _heroId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="holeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int holeId
		{
			get { return _holeId; }
			set { _holeId = value; }
		}
		/// <summary>
		/// oneKey is an int, not a bool, so any integer passes through unchanged. Its default of 0
		/// is omitted, and a reader cannot tell that from an explicit 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="oneKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int oneKey
		{
			get { return _oneKey; }
			set { _oneKey = value; }
		}
		#region IExtensible Members
		private IExtension GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return GetExtensionObject(createIfMissing); }
		#endregion
	}
	
}
