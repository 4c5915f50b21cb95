/*
 * Protobuf-net contract with four optional members at tags 1 to 4, three ints and one string, plus
 * storage for unknown tags. Each member starts at its DefaultValue, so a freshly built object
 * writes no fields.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

using build;
namespace build
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0301_BuildUplevelRespMessage")]
	public class C0301_BuildUplevelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0301_BuildUplevelRespMessage(){}
		
		/// <summary>
		/// Zero matches the DefaultValue and is not written, so a receiver cannot tell zero from an
		/// absent field.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Starts as string.Empty, matching DefaultValue(""), so an unset info is omitted and reads
		/// back empty rather than null.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private int _buildId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="buildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buildId
		{
			get { return _buildId; }
			set { _buildId = value; }
		}

		private int _remainTime = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
