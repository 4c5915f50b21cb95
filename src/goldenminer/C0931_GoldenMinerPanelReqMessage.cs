/*
 * Panel request with no declared fields: protobuf-net writes it as an empty message, and any
 * fields it reads are kept only in the extension object.
 */
using System;
using ProtoBuf;
namespace goldenminer
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0931_GoldenMinerPanelReqMessage")]
	public partial class C0931_GoldenMinerPanelReqMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The only field; it stays null until extension data exists.
		/// </summary>
		private IExtension extensionObject;
		public C0931_GoldenMinerPanelReqMessage() {}
		
		#region IExtensible Members
		private IExtension GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return GetExtensionObject(createIfMissing); }
		#endregion
	}
}
