/*
 * Carries one text field, content, as tag 1 of a protobuf-net contract.
 */
namespace operate_active
{
	using System;
	using global::System.Collections.Generic;
	using ProtoBuf = global::ProtoBuf;
	using global::System.Diagnostics;
	
	#region Messages
	
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"C1322_TigerMachineNoticeRespMessage")]
	public class C1322_TigerMachineNoticeRespMessage : ProtoBuf.IExtensible
	{
		/// <summary>
		/// content starts as string.Empty, the same as its DefaultValue. An empty notice writes no
		/// bytes and decodes back to empty text.
		/// </summary>
		private string _content = string.Empty;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"content", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string content
		{
			get { return _content ; }
			set { _content = value; }
		}	
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
