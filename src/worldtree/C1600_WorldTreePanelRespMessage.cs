/*
 * Carries a list of WorldTreeItem records and a list of int hero ids as one protobuf-net message.
 * Both lists are readonly, start empty and are filled in place when read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace worldtree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1600_WorldTreePanelRespMessage")]
	public class C1600_WorldTreePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1600_WorldTreePanelRespMessage() {}
		
		private readonly global::System.Collections.Generic.List<WorldTreeItem> _treeList = new global::System.Collections.Generic.List<WorldTreeItem>();
		[global::ProtoBuf.ProtoMember(1, Name="treeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<WorldTreeItem> treeList
		{
			get { return _treeList; }
		}
		

		/// <summary>
		/// Each id is a separate varint under tag 2, not packed; order and duplicates are kept as
		/// received.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _usedHeroIdList = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name="usedHeroIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> usedHeroIdList
		{
			get { return _usedHeroIdList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
}
