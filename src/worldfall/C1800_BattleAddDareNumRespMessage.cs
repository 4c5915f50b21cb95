/*
 * Returns two lists of additions in a single protobuf-net message, one of CopyTypeAddDareNumItem
 * entries and one of BattleIdAddDareNumItem entries. Both lists exist from construction and have
 * no setter, so deserialization appends into them, and either can be empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace worldfall
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1800_BattleAddDareNumRespMessage")]
	public class C1800_BattleAddDareNumRespMessage : global::ProtoBuf.IExtensible
	{
		public C1800_BattleAddDareNumRespMessage() {}
		
		private readonly global::System.Collections.Generic.List<CopyTypeAddDareNumItem> _copyTypeAddDareNumItems = new global::System.Collections.Generic.List<CopyTypeAddDareNumItem>();
		[global::ProtoBuf.ProtoMember(1, Name="copyTypeAddDareNumItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CopyTypeAddDareNumItem> copyTypeAddDareNumItems
		{
			get { return _copyTypeAddDareNumItems; }
		}
		

		/// <summary>
		/// Tag 2; items are kept in wire order, and entries with the same battleId are not merged.
		/// </summary>
		private readonly global::System.Collections.Generic.List<BattleIdAddDareNumItem> _battleIdAddDareNumItems = new global::System.Collections.Generic.List<BattleIdAddDareNumItem>();
		[global::ProtoBuf.ProtoMember(2, Name="battleIdAddDareNumItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<BattleIdAddDareNumItem> battleIdAddDareNumItems
		{
			get { return _battleIdAddDareNumItems; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
}
