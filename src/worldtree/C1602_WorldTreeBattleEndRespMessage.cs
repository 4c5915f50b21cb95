/*
 * Holds a result code, an info string, an optional common.BattleResultItem and a treeId in one
 * protobuf-net message. Fields keep their declared defaults (0, empty string, null) when a reader
 * finds no matching tag, because protobuf-net overwrites only members whose tag is present.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace worldtree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1602_WorldTreeBattleEndRespMessage")]
	public class C1602_WorldTreeBattleEndRespMessage : global::ProtoBuf.IExtensible
	{
		public C1602_WorldTreeBattleEndRespMessage() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Null until set; readers should expect null whenever tag 3 was not sent.
		/// </summary>
		private common.BattleResultItem _resultItem = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="resultItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public common.BattleResultItem resultItem
		{
			get { return _resultItem; }
			set { _resultItem = value; }
		}
		/// <summary>
		/// Tag 4 here, while WorldTreeItem and the request messages use tag 1, so code that copies
		/// treeId between these types must go by name, not by tag.
		/// </summary>
		private int _treeId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="treeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int treeId
		{
			get { return _treeId; }
			set { _treeId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
}
