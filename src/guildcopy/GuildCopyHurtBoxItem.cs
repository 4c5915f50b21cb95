/*
 * Defines a protobuf-net record with integers hurtRate at tag 1 and goodsId at tag 2 and a winner
 * string at tag 3. Each is left off the wire when it equals its default of 0 or "".
 */
namespace guildcopy
{
	using System;
	
	using ProtoBuf;
	
		[global::ProtoBuf.ProtoContract(Name="GuildCopyHurtBoxItem")]
		[Serializable]
		public class GuildCopyHurtBoxItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// hurtRate is a plain int with no range check, so any value from int.MinValue to
			/// int.MaxValue round-trips. A negative one costs ten bytes on the wire.
			/// </summary>
			private int _hurtRate;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="hurtRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int hurtRate
			{
				get { return _hurtRate; }
				set { _hurtRate = value; }
			}
			private int _goodsId;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int goodsId
			{
				get { return _goodsId; }
				set { _goodsId = value; }
			}
			/// <summary>
			/// Starts as "", so a record without tag 3 reads back with an empty winner rather than
			/// null.
			/// </summary>
			private string _winner = "";
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="winner", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue("")]
			public string winner
			{
				get { return _winner; }
				set { _winner = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
		}
	
}
