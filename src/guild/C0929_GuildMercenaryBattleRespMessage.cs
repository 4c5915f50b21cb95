/*
 * Defines a protobuf-net message with an integer result at tag 1, an info string at tag 2 and a
 * repeated list of guild.MercenaryGuildItem entries at tag 3. Each list entry is written as its
 * own length-prefixed record under tag 3, and an empty list writes nothing.
 */
namespace guild
{
	using System;
	
	using System.Collections.Generic;
	using ProtoBuf;
	
		[global::ProtoBuf.ProtoContract(Name="C0929_GuildMercenaryBattleRespMessage")]
		[Serializable]
		public class C0929_GuildMercenaryBattleRespMessage : global::ProtoBuf.IExtensible
		{
			private int _result;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int result
			{
				get { return _result; }
				set { _result = value; }
			}
			private string _info = "";
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue("")]
			public string info
			{
				get { return _info; }
				set { _info = value; }
			}
			/// <summary>
			/// Readonly and getter-only, so protobuf-net fills it by adding to this same instance,
			/// and callers add or clear items instead of replacing the list.
			/// </summary>
			private readonly List<global::guild.MercenaryGuildItem> _mercenaryAll = new List<global::guild.MercenaryGuildItem>();
			[global::ProtoBuf.ProtoMember(3, Name="mercenaryAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<global::guild.MercenaryGuildItem> mercenaryAll
			{
				get { return _mercenaryAll; }
			}
		
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
		}
	
}
