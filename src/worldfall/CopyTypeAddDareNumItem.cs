/*
 * Pairs a copyType with an addNum as a small protobuf-net record, carried in the
 * copyTypeAddDareNumItems list of C1800_BattleAddDareNumRespMessage.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace worldfall
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CopyTypeAddDareNumItem")]
	public class CopyTypeAddDareNumItem : global::ProtoBuf.IExtensible
	{
		public CopyTypeAddDareNumItem() {}
		
		private int _copyType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="copyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int copyType
		{
			get { return _copyType; }
			set { _copyType = value; }
		}
		/// <summary>
		/// Varint on the wire; a value of 0 matches the DefaultValue and is left out, so readers
		/// cannot tell zero from absent.
		/// </summary>
		private int _addNum = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="addNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int addNum
		{
			get { return _addNum; }
			set { _addNum = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
}
