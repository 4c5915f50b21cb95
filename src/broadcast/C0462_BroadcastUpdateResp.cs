/*
 * Defines a protobuf-net contract whose single optional member, at tag 1, carries one
 * BroadcastItem; serializers read and write it through the attributes, and the extension object
 * keeps any tags this class does not declare.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

using broadcast;
namespace broadcast
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0462_BroadcastUpdateRespMessage")]
	public class C0462_BroadcastUpdateRespMessage : global::ProtoBuf.IExtensible
	{
		public C0462_BroadcastUpdateRespMessage(){}
		
		private BroadcastItem _broadcast;
		/// <summary>
		/// A null value matches the default and is left off the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="broadcast", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(BroadcastItem))]
		public BroadcastItem broadcast
		{
			get { return _broadcast; }
			set { _broadcast = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
