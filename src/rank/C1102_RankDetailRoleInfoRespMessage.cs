/*
 * Protobuf-net message with a string roleId (field 1), a list of common.HeroInfoItem entries
 * (field 2) and an int combat (field 3). Empty, zero and empty-list values write nothing and
 * decode back as those defaults.
 */
namespace rank
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1102_RankDetailRoleInfoRespMessage")]
	public class C1102_RankDetailRoleInfoRespMessage : IExtensible
	{
		public C1102_RankDetailRoleInfoRespMessage() {}
		
		private string _roleId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// Getter-only list: callers add heroes to this instance, and decoding appends to it. Each
		/// hero is written as a separate nested field-2 entry, in list order.
		/// </summary>
		private readonly List<common.HeroInfoItem> _heroItemList = new List<common.HeroInfoItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"heroItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<common.HeroInfoItem> heroItemList
		{
			get { return _heroItemList; }
		}
			
		/// <summary>
		/// combat is omitted when 0; a negative value costs ten bytes as a varint.
		/// </summary>
		private int _combat;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int combat
		{
			get { return _combat; }
			set { _combat = value; }
		}
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
