/*
 * Protobuf-net nested message with int icons, reward and iconsFrame and a name string, each left
 * off the wire at its default.
 */
namespace guildlucky
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"LuckyGuildRecordItem")]
	public partial class LuckyGuildRecordItem : IExtensible
	{
		public LuckyGuildRecordItem() {}
		
		/// <summary>
		/// Field 1 as a varint; an icons value of 0 is omitted.
		/// </summary>
		private int _icons = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"icons", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int icons
		{
			get { return _icons; }
			set { _icons = value; }
		}
		/// <summary>
		/// An empty name matches the DefaultValue and is not written.
		/// </summary>
		private string _name = string.Empty;
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Reward is a plain int with no range check here.
		/// </summary>
		private int _reward = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = DataFormat.TwosComplement)]
		public int reward
		{
			get { return _reward; }
			set { _reward = value; }
		}
		/// <summary>
		/// Field 4; like the other ints, it reads back as 0 when absent.
		/// </summary>
		private int _iconsFrame = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"iconsFrame", DataFormat = DataFormat.TwosComplement)]
		public int iconsFrame
		{
			get { return _iconsFrame; }
			set { _iconsFrame = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
