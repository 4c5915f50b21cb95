/*
 * Protobuf-net request message holding a battleId and a list of heroIds.
 */
namespace guildcopy
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C2006_GuildCopyBattleStartReqMessage")]
	public partial class C2006_GuildCopyBattleStartReqMessage : IExtensible
	{
		public C2006_GuildCopyBattleStartReqMessage() {}
		
		private int _battleId = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = DataFormat.TwosComplement)]
		public int battleId
		{
			get { return _battleId; }
			set { _battleId = value; }
		}
		/// <summary>
		/// The member is not packed, so each id is written as its own tagged varint. An empty list
		/// writes nothing, and the getter returns this same instance, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _heroIds = new global::System.Collections.Generic.List<int>();
		[ProtoMember(2, Name=@"heroIds", DataFormat = DataFormat.TwosComplement)]
		public List<int> heroIds
		{
			get { return _heroIds; }
		}
		
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
