/*
 * Sends a treeId together with an optional common.BattleDareItem as a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace worldtree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1601_WorldTreeBattleStartReqMessage")]
	public class C1601_WorldTreeBattleStartReqMessage : global::ProtoBuf.IExtensible
	{
		public C1601_WorldTreeBattleStartReqMessage() {}
		
		/// <summary>
		/// A treeId of 0 is dropped on write because it equals the DefaultValue.
		/// </summary>
		private int _treeId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="treeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int treeId
		{
			get { return _treeId; }
			set { _treeId = value; }
		}
		/// <summary>
		/// Starts null; a null dareItem is not written, and a reader that finds no tag 2 leaves it
		/// null, so callers must check before use.
		/// </summary>
		private common.BattleDareItem _dareItem = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="dareItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public common.BattleDareItem dareItem
		{
			get { return _dareItem; }
			set { _dareItem = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
}
