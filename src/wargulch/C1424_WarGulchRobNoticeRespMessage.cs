/*
 * Wraps a single optional WarGulchNoticeRoleItem, robRoleItem, under protobuf tag 1; when it is
 * null nothing is written and a reader sees null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace wargulch
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1424_WarGulchRobNoticeRespMessage")]
	public class C1424_WarGulchRobNoticeRespMessage : global::ProtoBuf.IExtensible
	{
		public C1424_WarGulchRobNoticeRespMessage() {}
		
		private WarGulchNoticeRoleItem _robRoleItem = default(WarGulchNoticeRoleItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="robRoleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public WarGulchNoticeRoleItem robRoleItem
		{
			get { return _robRoleItem; }
			set { _robRoleItem = value; }
		}
		/// <summary>
		/// Keeps unknown-tag data across a read and a write, allocated only when asked with
		/// createIfMissing true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
}
