/*
 * Protobuf-net reply with int status, maxTime and curTime, a float discount, an info string and a
 * repeated list of LuckyGuildInfoItem. Scalars equal to their default are omitted, so an absent
 * value reads back as 0, 0.0 or an empty string. The list is created once and appended to during
 * deserialization.
 */
namespace guildlucky
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C0936_LuckyPanelRespMessage")]
	public partial class C0936_LuckyPanelRespMessage : IExtensible
	{
		public C0936_LuckyPanelRespMessage() {}
		
		/// <summary>
		/// A status of 0 is not written and reads back as 0.
		/// </summary>
		private int _status = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		private string _info = string.Empty;
		[ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _maxTime = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"maxTime", DataFormat = DataFormat.TwosComplement)]
		public int maxTime
		{
			get { return _maxTime; }
			set { _maxTime = value; }
		}
		/// <summary>
		/// FixedSize writes the float as four bytes instead of a varint. A discount of 0.0 equals
		/// the default and is skipped.
		/// </summary>
		private float _discount = default(float);
		[DefaultValue(default(float))]
		[ProtoMember(4, IsRequired = false, Name=@"discount", DataFormat = DataFormat.FixedSize)]
		public float discount
		{
			get { return _discount; }
			set { _discount = value; }
		}
		/// <summary>
		/// Nothing here keeps curTime within maxTime; both are plain ints.
		/// </summary>
		private int _curTime = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"curTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int curTime
		{
			get { return _curTime; }
			set { _curTime = value; }
		}
		/// <summary>
		/// Not packed, so each entry is written as its own nested message under tag 6. The getter
		/// never returns null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LuckyGuildInfoItem> _luckyList = new global::System.Collections.Generic.List<LuckyGuildInfoItem>();
		[ProtoMember(6, Name=@"luckyList", DataFormat = DataFormat.Default)]
		public List<LuckyGuildInfoItem> luckyList
		{
			get { return _luckyList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
