/*
 * Protobuf-net message with an int eventId as field 1 and a repeated int lineup as field 2.
 */
namespace resloot
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0675_ResPointLootStartReqMessage")]
	public class C0675_ResPointLootStartReqMessage : IExtensible
	{
		public C0675_ResPointLootStartReqMessage() {}
		
		private int _eventId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int eventId
		{
			get { return _eventId; }
			set { _eventId = value; }
		}
		/// <summary>
		/// IsPacked is not set, so every lineup element goes out as its own field-2 tag plus
		/// varint; list order is kept, and duplicates are sent as they are. An empty list adds no
		/// bytes.
		/// </summary>
		private readonly List<int> _lineup = new List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"lineup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> lineup
		{
			get { return _lineup; }
		}
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
