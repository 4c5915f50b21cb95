/*
 * Defines a protobuf-net message with two integer fields: artifactId at tag 1 and type at tag 2.
 * Both are varint-encoded and left out of the output when they are zero. Fields with tags the
 * class does not know are kept in an extension store, so they survive being read and written
 * again.
 */
namespace artifact
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name=@"C1025_ArtifactOperateReqMessage")]
	public class C1025_ArtifactOperateReqMessage : IExtensible
	{
		public C1025_ArtifactOperateReqMessage() {}
		
		private int _artifactId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"artifactId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int artifactId
		{
			get { return _artifactId; }
			set { _artifactId = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private IExtension extensionObject;
		/// <summary>
		/// protobuf-net calls this to reach the lazily created store for unknown fields; passing
		/// false returns the current store, which may be null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
