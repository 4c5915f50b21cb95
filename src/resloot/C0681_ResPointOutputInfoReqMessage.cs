/*
 * Defines ResPointOutputItem, which pairs an int eventId (1) with an int output (2), and a request
 * message with no fields. ResPointOutputItem is the element type of
 * C0681_ResPointOutputInfoRespMessage.outputItemList. The request encodes to no bytes unless
 * extension data was kept.
 */
namespace resloot
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	
	/// <summary>
	/// Both ints are omitted when 0, so an item with eventId 0 and output 0 is an empty nested
	/// entry that still takes a place in the list.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResPointOutputItem")]
	public class ResPointOutputItem : IExtensible
	{
		public ResPointOutputItem() {}
		
		private int _eventId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int eventId
		{
			get { return _eventId; }
			set { _eventId = value; }
		}
		private int _output;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"output", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int output
		{
			get { return _output; }
			set { _output = value; }
		}
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// No members besides the extension slot; only its contract identity and the unknown fields it
	/// keeps carry meaning.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0681_ResPointOutputInfoReqMessage")]
	public class C0681_ResPointOutputInfoReqMessage : IExtensible
	{
		public C0681_ResPointOutputInfoReqMessage() {}
		
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
