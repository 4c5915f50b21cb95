/*
 * Response pairing an integer status at field 1 with a string info at field 2 for protobuf-net.
 * Both are optional, and fields not declared here are kept via the IExtensible hooks.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace giftcode
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1150_GiftCodeVerificationRespMessage")]
	public partial class C1150_GiftCodeVerificationRespMessage : global::ProtoBuf.IExtensible
	{
		private int _status;
		private string _info = string.Empty;
		private IExtension extensionObject;
		public C1150_GiftCodeVerificationRespMessage() {}
		
		/// <summary>
		/// A status of 0 equals the declared default, so protobuf-net leaves field 1 off the wire
		/// and the reader sees 0 again.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// Field 2 is length-prefixed UTF-8 text; an empty value is omitted, like the zero status.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		#region IExtensible Members
		private IExtension GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return GetExtensionObject(createIfMissing); }
		#endregion
	}
	
}
