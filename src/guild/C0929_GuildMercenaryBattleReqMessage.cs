/*
 * Carries one integer, battleType, at tag 1. A battleType of 0 equals the declared default and is
 * not written, so the message body is then empty.
 */
namespace guild
{
	using System;
	
	using ProtoBuf;
	
		[global::ProtoBuf.ProtoContract(Name="C0929_GuildMercenaryBattleReqMessage")]
		[Serializable]
		public class C0929_GuildMercenaryBattleReqMessage : global::ProtoBuf.IExtensible
		{
			private int _battleType;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int battleType
			{
				get { return _battleType; }
				set { _battleType = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// protobuf-net calls this, and the store for unrecognised fields is created only when
			/// createIfMissing is true.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
		}
	
}
