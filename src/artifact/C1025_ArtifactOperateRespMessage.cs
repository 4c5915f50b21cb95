/*
 * Defines a protobuf-net message with an integer status at tag 1, an info string at tag 2 and an
 * optional nested ArtifactItem at tag 3. Values equal to their defaults (0, empty string or null)
 * are skipped on write, and absent fields decode as those same defaults.
 */
namespace artifact
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name=@"C1025_ArtifactOperateRespMessage")]
	public class C1025_ArtifactOperateRespMessage : IExtensible
	{
		public C1025_ArtifactOperateRespMessage() {}
		
		private int _status;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// Starts as string.Empty rather than null, so a message decoded without tag 2 still gives
		/// an empty string that callers can use without a null check.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Stays null when tag 3 is absent, so readers must check it before touching its members.
		/// </summary>
		private ArtifactItem _artifact;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"artifact", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ArtifactItem artifact
		{
			get { return _artifact; }
			set { _artifact = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
