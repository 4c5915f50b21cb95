/*
 * Request with four optional fields for protobuf-net: integers heroId and holeId at fields 1 and
 * 2, a string glyphsId at field 3 and a bool bagToHero at field 4. It reuses the hero, hole and
 * glyph fields of the inlay request and adds the flag. All four are written only when they differ
 * from their defaults.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace glyphs
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0504_GlyphsInheritReqMessage")]
	public partial class C0504_GlyphsInheritReqMessage : global::ProtoBuf.IExtensible
	{
		private int _heroId;
		private int _holeId;
		private string _glyphsId = string.Empty;
		private bool _bagToHero;
		private IExtension extensionObject;
		public C0504_GlyphsInheritReqMessage() {}
		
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
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="glyphsId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string glyphsId
		{
			get { return _glyphsId; }
			set { _glyphsId = value; }
		}
		/// <summary>
		/// A bool is sent as a varint of 0 or 1 under DataFormat.Default. False matches the default
		/// and is omitted, so a reader sees false both when it was sent and when it was never set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="bagToHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool bagToHero
		{
			get { return _bagToHero; }
			set { _bagToHero = value; }
		}
		#region IExtensible Members
		private IExtension GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return GetExtensionObject(createIfMissing); }
		#endregion
	}
	
}
