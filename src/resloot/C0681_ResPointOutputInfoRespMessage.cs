/*
 * Protobuf-net message holding only a list of ResPointOutputItem under field 1, each item encoded
 * as its own nested entry. Decoding appends to the readonly list, and an empty list encodes to no
 * bytes.
 */
namespace resloot
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0681_ResPointOutputInfoRespMessage")]
	public class C0681_ResPointOutputInfoRespMessage : IExtensible
	{
		public C0681_ResPointOutputInfoRespMessage() {}
		
		private readonly List<ResPointOutputItem> _outputItemList = new List<ResPointOutputItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"outputItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ResPointOutputItem> outputItemList
		{
			get { return _outputItemList; }
		}
			
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
