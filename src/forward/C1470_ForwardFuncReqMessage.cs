/*
 * Carries a single integer, forwardId, as protobuf-net field 1. Any fields the serializer does not
 * recognise are kept through the IExtensible hooks, so they survive being read and written again.
 * Nothing here validates the identifier; whatever the caller sets is written as given.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace forward
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1470_ForwardFuncReqMessage")]
	public partial class C1470_ForwardFuncReqMessage : global::ProtoBuf.IExtensible
	{
		private int _forwardId;
		private IExtension extensionObject;
		public C1470_ForwardFuncReqMessage() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="forwardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int forwardId
		{
			get { return _forwardId; }
			set { _forwardId = value; }
		}
		#region IExtensible Members
		private IExtension GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return GetExtensionObject(createIfMissing); }
		#endregion
	}
	
}
