/*
 * Protobuf-net nested message with four ints: id, level, exp and dayExpAmount. It is shared by the
 * technology list, panel, donate and consume replies. Each int is omitted when it is 0.
 */
namespace guilddonate
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"GuildTechnologyItem")]
	public partial class GuildTechnologyItem : IExtensible
	{
		public GuildTechnologyItem() {}
		
		/// <summary>
		/// An id of 0 cannot be told apart from a missing id after a round trip.
		/// </summary>
		private int _id = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _level = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// This class performs no level-up logic; exp and level are set independently.
		/// </summary>
		private int _exp = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		/// <summary>
		/// Field 4, written as a varint when nonzero.
		/// </summary>
		private int _dayExpAmount = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"dayExpAmount", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int dayExpAmount
		{
			get { return _dayExpAmount; }
			set { _dayExpAmount = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
