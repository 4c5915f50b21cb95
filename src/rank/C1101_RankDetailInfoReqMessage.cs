/*
 * Protobuf-net message with an int rankId as field 1 and a string key as field 2. A zero rankId or
 * an empty key is left off the wire and decodes back to that default.
 */
namespace rank
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1101_RankDetailInfoReqMessage")]
	public class C1101_RankDetailInfoReqMessage : IExtensible
	{
		public C1101_RankDetailInfoReqMessage() {}
		
		private int _rankId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}
		/// <summary>
		/// Starts as string.Empty, so a message read without field 2 yields an empty key rather
		/// than null.
		/// </summary>
		private string _key = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
