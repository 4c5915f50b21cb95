/*
 * Defines a protobuf-net message holding a single battleId integer at tag 1. A battleId of 0
 * matches its declared default and is skipped on write, so the encoded body is empty.
 */
namespace guildcopy
{
	using System;
	
	using ProtoBuf;
	
		[global::ProtoBuf.ProtoContract(Name="C2004_GuildCopyHurtRanksReqMessage")]
		[Serializable]
		public class C2004_GuildCopyHurtRanksReqMessage : global::ProtoBuf.IExtensible
		{
			private int _battleId;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int battleId
			{
				get { return _battleId; }
				set { _battleId = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
		}
	
}
