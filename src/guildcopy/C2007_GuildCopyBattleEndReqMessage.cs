/*
 * Protobuf-net request reporting the end of a battle. It carries battleId, result, sumBattleScore,
 * sign and hurt as scalars, plus an optional nested common.BattleRoundsItem. Zero ints and an
 * empty sign are not written, so the receiver sees them as absent.
 */
namespace guildcopy
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C2007_GuildCopyBattleEndReqMessage")]
	public partial class C2007_GuildCopyBattleEndReqMessage : IExtensible
	{
		public C2007_GuildCopyBattleEndReqMessage() {}
		
		private int _battleId = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = DataFormat.TwosComplement)]
		public int battleId
		{
			get { return _battleId; }
			set { _battleId = value; }
		}
		private int _result = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _sumBattleScore = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"sumBattleScore", DataFormat = DataFormat.TwosComplement)]
		public int sumBattleScore
		{
			get { return _sumBattleScore; }
			set { _sumBattleScore = value; }
		}
		private string _sign = string.Empty;
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"sign", DataFormat = DataFormat.Default)]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}
		/// <summary>
		/// Field number 5 is not mapped in this class, so hurt uses 6. A field 5 sent by a peer
		/// lands in the extension object rather than being lost.
		/// </summary>
		private int _hurt = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"hurt", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int hurt
		{
			get { return _hurt; }
			set { _hurt = value; }
		}
		/// <summary>
		/// A nested message that stays null unless it is set or read from input. A null value is
		/// not written, so code reading it must check for null.
		/// </summary>
		private common.BattleRoundsItem _roundsItem = null;
		[ProtoMember(7, IsRequired = false, Name=@"roundsItem", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public common.BattleRoundsItem roundsItem
		{
			get { return _roundsItem; }
			set { _roundsItem = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
