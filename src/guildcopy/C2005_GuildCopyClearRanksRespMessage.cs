/*
 * Protobuf-net contract for a reply carrying an int result, an info string, a repeated list of
 * GuildCopyClearRankItem entries and a long selfGuildKillTime. Scalars equal to their DefaultValue
 * are left off the wire, so a reader gets 0 or an empty string for anything absent.
 */
namespace guildcopy
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C2005_GuildCopyClearRanksRespMessage")]
	public partial class C2005_GuildCopyClearRanksRespMessage : IExtensible
	{
		public C2005_GuildCopyClearRanksRespMessage() {}
		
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
		/// The list is created once and never replaced; the serializer adds each incoming entry to
		/// it, and callers fill it with Add.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GuildCopyClearRankItem> _clearRankItems = new global::System.Collections.Generic.List<GuildCopyClearRankItem>();
		[ProtoMember(3, Name=@"clearRankItems", DataFormat = DataFormat.Default)]
		public List<GuildCopyClearRankItem> clearRankItems
		{
			get { return _clearRankItems; }
		}
		  
		/// <summary>
		/// A long written as a TwosComplement varint, so a negative value costs ten bytes.
		/// </summary>
		private long _selfGuildKillTime = default(long);
		[DefaultValue(default(long))]
		[ProtoMember(4, IsRequired = false, Name=@"selfGuildKillTime", DataFormat = DataFormat.TwosComplement)]
		public long selfGuildKillTime
		{
			get { return _selfGuildKillTime; }
			set { _selfGuildKillTime = value; }
		}
		/// <summary>
		/// Keeps fields whose numbers this class does not map, so they survive a read and write
		/// round trip.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
