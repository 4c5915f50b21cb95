/*
 * Protobuf-net message carrying two ints, rankId as field 1 and idType as field 2, each encoded as
 * a varint.
 */
namespace rank
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1100_RankBaseInfoReqMessage")]
	public class C1100_RankBaseInfoReqMessage : IExtensible
	{
		public C1100_RankBaseInfoReqMessage() {}
		
		private int _rankId;
		/// <summary>
		/// With TwosComplement a negative value takes ten bytes on the wire, while 0 matches the
		/// DefaultValue and is omitted, so a sent 0 and an absent field decode alike.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}
		private int _idType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int idType
		{
			get { return _idType; }
			set { _idType = value; }
		}
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
