/*
 * Protobuf-net contract with the same shape as C1700_BuildTechListRespMessage: a repeated
 * common.BuildTechItem list at tag 1, plus extension storage.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

using buildtech;
namespace buildtech
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1702_BuildTechNotifyRespMessage")]
	public class C1702_BuildTechNotifyRespMessage : global::ProtoBuf.IExtensible
	{
		public C1702_BuildTechNotifyRespMessage(){}
		
		/// <summary>
		/// There is no setter, so callers fill the existing list, and merging data into an instance
		/// that already holds items appends to them.
		/// </summary>
		private readonly System.Collections.Generic.List<common.BuildTechItem> _buildTechList = new System.Collections.Generic.List<common.BuildTechItem>();
		[global::ProtoBuf.ProtoMember(1, Name="buildTechList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<common.BuildTechItem> buildTechList
		{
			get { return _buildTechList; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
