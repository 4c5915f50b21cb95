/*
 * Request carrying one string, codeNumber, as protobuf-net field 1, with unknown fields preserved
 * through the IExtensible hooks.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace giftcode
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1150_GiftCodeVerificationReqMessage")]
	public partial class C1150_GiftCodeVerificationReqMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Starts empty, matching the declared default, so a message nobody filled in has nothing
		/// to write for field 1.
		/// </summary>
		private string _codeNumber = string.Empty;
		private IExtension extensionObject;
		public C1150_GiftCodeVerificationReqMessage() {}
		
		/// <summary>
		/// DataFormat.Default for a string means length-prefixed UTF-8 text.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="codeNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string codeNumber
		{
			get { return _codeNumber; }
			set { _codeNumber = value; }
		}
		#region IExtensible Members
		private IExtension GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return GetExtensionObject(createIfMissing); }
		#endregion
	}
}
