/*
 * Sends a single treeId as tag 1 of a protobuf-net message; a treeId of 0 equals the DefaultValue
 * and is not written, so the encoded body is then empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace worldtree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1603_WorldTreeResetReqMessage")]
	public class C1603_WorldTreeResetReqMessage : global::ProtoBuf.IExtensible
	{
		public C1603_WorldTreeResetReqMessage() {}
		
		private int _treeId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="treeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int treeId
		{
			get { return _treeId; }
			set { _treeId = value; }
		}
		/// <summary>
		/// Keeps unknown tags so they survive a round trip.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
}
