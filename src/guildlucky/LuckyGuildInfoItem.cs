/*
 * Protobuf-net nested message for entries of the lucky panel list. It carries ints luckyId,
 * remNum, luckyNum, luckyValue and status, plus a bestName string. A field equal to 0 or an empty
 * string is omitted when written and reads back as that default.
 */
namespace guildlucky
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"LuckyGuildInfoItem")]
	public partial class LuckyGuildInfoItem : IExtensible
	{
		public LuckyGuildInfoItem() {}
		
		/// <summary>
		/// Field 1; a luckyId of 0 is not sent, so an entry can arrive with no id field.
		/// </summary>
		private int _luckyId = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"luckyId", DataFormat = DataFormat.TwosComplement)]
		public int luckyId
		{
			get { return _luckyId; }
			set { _luckyId = value; }
		}
		private int _remNum = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"remNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int remNum
		{
			get { return _remNum; }
			set { _remNum = value; }
		}
		/// <summary>
		/// An empty bestName is not written, so after deserialization it is string.Empty rather
		/// than null.
		/// </summary>
		private string _bestName = string.Empty;
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"bestName", DataFormat = DataFormat.Default)]
		public string bestName
		{
			get { return _bestName; }
			set { _bestName = value; }
		}
		private int _luckyNum = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"luckyNum", DataFormat = DataFormat.TwosComplement)]
		public int luckyNum
		{
			get { return _luckyNum; }
			set { _luckyNum = value; }
		}
		/// <summary>
		/// Plain int; this class does not derive luckyValue from luckyNum.
		/// </summary>
		private int _luckyValue = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"luckyValue", DataFormat = DataFormat.TwosComplement)]
		public int luckyValue
		{
			get { return _luckyValue; }
			set { _luckyValue = value; }
		}
		/// <summary>
		/// Status is an int field under tag 6, omitted when it is 0.
		/// </summary>
		private int _status = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
