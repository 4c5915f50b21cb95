/*
 * Protobuf-net contract holding a repeated list of ints under tag 1, encoded ZigZag, plus storage
 * for unknown tags.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

using broadcast;
namespace broadcast
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0463_BroadcastDelRespMessage")]
	public class C0463_BroadcastDelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0463_BroadcastDelRespMessage(){}
		
		/// <summary>
		/// The list is created with the object and has no setter, so it is never null, and merging
		/// data into an existing instance adds to it rather than replacing it.
		/// </summary>
		private readonly System.Collections.Generic.List<int> _delIdList = new System.Collections.Generic.List<int>();
		/// <summary>
		/// ZigZag keeps small negatives short: -1 is written as 1, one byte, instead of the ten a
		/// plain varint would take.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name="delIdList", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public System.Collections.Generic.List<int> delIdList
		{
			get { return _delIdList; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
