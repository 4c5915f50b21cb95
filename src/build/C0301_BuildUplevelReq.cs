/*
 * Protobuf-net contract carrying one optional int at tag 1, with extension storage for unknown
 * tags.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

using build;
namespace build
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0301_BuildUplevelReqMessage")]
	public class C0301_BuildUplevelReqMessage : global::ProtoBuf.IExtensible
	{
		public C0301_BuildUplevelReqMessage(){}
		
		/// <summary>
		/// TwosComplement writes a plain varint, so a negative id takes ten bytes, and zero is not
		/// written at all.
		/// </summary>
		private int _buildId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="buildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buildId
		{
			get { return _buildId; }
			set { _buildId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
