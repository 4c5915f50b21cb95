/*
 * Protobuf-net contract pairing a repeated list of common.BuildInfoItem under tag 1 with an
 * optional int at tag 2, plus storage for unrecognised tags.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;
using System.Collections.Generic;

using build;
namespace build
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0300_BuildInfoRespMessage")]
	public class C0300_BuildInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C0300_BuildInfoRespMessage(){}
		
		/// <summary>
		/// The list has no setter and is never null; each element is written as its own tag 1
		/// entry, and merging into an existing instance appends to the items already held.
		/// </summary>
		private readonly System.Collections.Generic.List<common.BuildInfoItem> _buildInfoList = new System.Collections.Generic.List<common.BuildInfoItem>();
		[global::ProtoBuf.ProtoMember(1, Name="buildInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<common.BuildInfoItem> buildInfoList
		{
			get { return _buildInfoList; }
		}
  
		/// <summary>
		/// Zero equals the DefaultValue, so it is omitted when writing and reads back as zero when
		/// absent.
		/// </summary>
		private int _remainTime = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
