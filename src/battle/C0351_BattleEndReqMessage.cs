/*
 * Defines a protobuf-net message with a battleId and a result integer, a repeated list of integer
 * ids at tag 3, a sumBattleScore integer, a sign string and an optional nested
 * common.BattleRoundsItem at tag 6. Scalars equal to their defaults and a null roundsItem are left
 * out of the encoding.
 */
namespace battle
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name=@"C0351_BattleEndReqMessage")]
	public class C0351_BattleEndReqMessage : IExtensible
	{
		public C0351_BattleEndReqMessage() {}
		
		private int _battleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleId
		{
			get { return _battleId; }
			set { _battleId = value; }
		}
		private int _result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// With no IsPacked setting, each id is written as its own tag 3 varint, so three ids cost
		/// three tag bytes plus their values. The list has a getter only and is filled by
		/// appending, so duplicates are kept as sent.
		/// </summary>
		private readonly List<int> _dieHeroIds = new List<int>();
		[global::ProtoBuf.ProtoMember(3, Name=@"dieHeroIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> dieHeroIds
		{
			get { return _dieHeroIds; }
		}

		private int _sumBattleScore;
		/// <summary>
		/// Varint-encoded; a score of 0 is not written, and a negative score is sign-extended to
		/// ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sumBattleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sumBattleScore
		{
			get { return _sumBattleScore; }
			set { _sumBattleScore = value; }
		}
		private string _sign = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}
		/// <summary>
		/// Encoded as a length-prefixed submessage when it is set; it is null after decoding if tag
		/// 6 was absent.
		/// </summary>
		private common.BattleRoundsItem _roundsItem;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roundsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public common.BattleRoundsItem roundsItem
		{
			get { return _roundsItem; }
			set { _roundsItem = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
