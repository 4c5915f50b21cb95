/*
 * Defines a row type, RankBaseItem, and a message that carries rankId, selfRank, a list of those
 * rows and a curValue string. The message writes each row as a nested, length-delimited entry
 * under field 3, using the row's own field numbers 1 to 12 inside it. Every scalar in both types
 * is optional: zero ints and empty strings are omitted and read back as the same defaults. Both
 * types keep unknown fields in an extension object, so data from a wider schema survives a read
 * and a rewrite.
 */
namespace rank
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	
	/// <summary>
	/// One entry of rankBaseItemList; its field numbers 1 to 12 are the wire contract, so
	/// renumbering or reusing one breaks decoding against peers that use the current numbers.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankBaseItem")]
	public class RankBaseItem : IExtensible
	{
		public RankBaseItem() {}
		
		private int _rank;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		/// <summary>
		/// Each string slot starts as string.Empty, so a slot missing from the wire reads back as
		/// empty rather than null, matching the DefaultValue that keeps empty slots unsent.
		/// </summary>
		private string _data1 = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"data1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data1
		{
			get { return _data1; }
			set { _data1 = value; }
		}
		private string _data2 = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"data2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data2
		{
			get { return _data2; }
			set { _data2 = value; }
		}
		private string _data3 = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"data3", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data3
		{
			get { return _data3; }
			set { _data3 = value; }
		}
		private string _data4 = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"data4", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data4
		{
			get { return _data4; }
			set { _data4 = value; }
		}
		private string _data5 = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"data5", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data5
		{
			get { return _data5; }
			set { _data5 = value; }
		}
		private string _key = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}
		/// <summary>
		/// vipLevel takes field 8 between data5 and data6; placement on the wire follows field
		/// numbers, not declaration order, which is why data6 to data9 continue at 9 to 12.
		/// </summary>
		private int _vipLevel;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}
		private string _data6 = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"data6", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data6
		{
			get { return _data6; }
			set { _data6 = value; }
		}
		private string _data7 = string.Empty;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"data7", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data7
		{
			get { return _data7; }
			set { _data7 = value; }
		}
		private string _data8 = string.Empty;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"data8", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data8
		{
			get { return _data8; }
			set { _data8 = value; }
		}
		private string _data9 = string.Empty;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"data9", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data9
		{
			get { return _data9; }
			set { _data9 = value; }
		}
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1100_RankBaseInfoRespMessage")]
	public class C1100_RankBaseInfoRespMessage : IExtensible
	{
		public C1100_RankBaseInfoRespMessage() {}
		
		private int _rankId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}
		/// <summary>
		/// selfRank is omitted when 0, so a receiver cannot tell a sent 0 from one never set.
		/// </summary>
		private int _selfRank;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selfRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selfRank
		{
			get { return _selfRank; }
			set { _selfRank = value; }
		}
		/// <summary>
		/// Readonly with a getter only: callers fill it through Add, and protobuf-net appends
		/// decoded rows to this same instance. Each row is its own field-3 entry, in list order,
		/// and an empty list writes nothing.
		/// </summary>
		private readonly List<RankBaseItem> _rankBaseItemList = new List<RankBaseItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"rankBaseItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RankBaseItem> rankBaseItemList
		{
			get { return _rankBaseItemList; }
		}
			
		/// <summary>
		/// curValue is carried as a string, not a number; an empty value is not sent.
		/// </summary>
		private string _curValue = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string curValue
		{
			get { return _curValue; }
			set { _curValue = value; }
		}
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
