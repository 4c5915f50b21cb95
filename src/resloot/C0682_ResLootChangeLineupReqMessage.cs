/*
 * Protobuf-net message with a repeated int lineup as field 1. Without IsPacked each value is
 * written as its own tag and varint, in list order with duplicates kept. Callers fill the readonly
 * list through Add.
 */
namespace resloot
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0682_ResLootChangeLineupReqMessage")]
	public class C0682_ResLootChangeLineupReqMessage : IExtensible
	{
		public C0682_ResLootChangeLineupReqMessage() {}
		
		private readonly List<int> _lineup = new List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"lineup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> lineup
		{
			get { return _lineup; }
		}
			
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
