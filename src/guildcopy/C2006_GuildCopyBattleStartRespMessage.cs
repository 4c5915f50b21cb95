/*
 * Protobuf-net reply with an int result, info and sign strings, and an int hurtTotal, where any
 * scalar left at its default is omitted on the wire.
 */
namespace guildcopy
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C2006_GuildCopyBattleStartRespMessage")]
	public partial class C2006_GuildCopyBattleStartRespMessage : IExtensible
	{
		public C2006_GuildCopyBattleStartRespMessage() {}
		
		private int _result = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = string.Empty;
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// An empty sign matches the DefaultValue and is not written, so a reader cannot tell it
		/// from a missing field.
		/// </summary>
		private string _sign = string.Empty;
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"sign", DataFormat = DataFormat.Default)]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}
		/// <summary>
		/// Attribute order has no effect; a hurtTotal of 0 is still skipped as field 4.
		/// </summary>
		private int _hurtTotal = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"hurtTotal", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int hurtTotal
		{
			get { return _hurtTotal; }
			set { _hurtTotal = value; }
		}
		/// <summary>
		/// Lazily created store for fields this class does not map.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
