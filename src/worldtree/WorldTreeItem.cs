/*
 * Describes one tree as three ints, treeId, status and resetTimes, under tags 1 to 3, and is the
 * element type of treeList in C1600_WorldTreePanelRespMessage.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace worldtree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="WorldTreeItem")]
	public class WorldTreeItem : global::ProtoBuf.IExtensible
	{
		public WorldTreeItem() {}
		
		private int _treeId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="treeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int treeId
		{
			get { return _treeId; }
			set { _treeId = value; }
		}
		/// <summary>
		/// An open int: no range or enum check is made on set or read, so any 32-bit value passes
		/// through.
		/// </summary>
		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// Kept as an int; 0 is the default and is not written, so a zero value leaves only the
		/// other two fields on the wire.
		/// </summary>
		private int _resetTimes = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="resetTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int resetTimes
		{
			get { return _resetTimes; }
			set { _resetTimes = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
}
