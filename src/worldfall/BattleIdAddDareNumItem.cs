/*
 * Pairs a battleId with an addNum as a two-field protobuf-net record, used as the element type of
 * the battleIdAddDareNumItems list in C1800_BattleAddDareNumRespMessage.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace worldfall
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="BattleIdAddDareNumItem")]
	public class BattleIdAddDareNumItem : global::ProtoBuf.IExtensible
	{
		public BattleIdAddDareNumItem() {}
		
		private int _battleId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int battleId
		{
			get { return _battleId; }
			set { _battleId = value; }
		}
		/// <summary>
		/// Written as a plain varint; 0 equals the DefaultValue and is skipped, so a zero addNum
		/// and a missing one read back the same.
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
