/*
 * Carries a battleId, a result, a sumBattleScore, a sign string and an optional
 * common.BattleRoundsItem, each under its own protobuf tag from 1 to 5. Every field is omitted
 * when it equals its default (0, empty string or null). A message with all defaults and no
 * extension data therefore serializes to zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace worldtree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1602_WorldTreeBattleEndReqMessage")]
	public class C1602_WorldTreeBattleEndReqMessage : global::ProtoBuf.IExtensible
	{
		public C1602_WorldTreeBattleEndReqMessage() {}
		
		private int _battleId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int battleId
		{
			get { return _battleId; }
			set { _battleId = value; }
		}
		/// <summary>
		/// Only the int value travels; 0 and an absent tag read back alike.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// A 32-bit int; a negative value is accepted and takes ten bytes on the wire as a
		/// TwosComplement varint.
		/// </summary>
		private int _sumBattleScore = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="sumBattleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int sumBattleScore
		{
			get { return _sumBattleScore; }
			set { _sumBattleScore = value; }
		}
		/// <summary>
		/// Starts as the empty string, which is not sent; a null assigned here is also not sent and
		/// reads back as empty.
		/// </summary>
		private string _sign = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}
		/// <summary>
		/// Nested message under tag 5; it stays null and unwritten unless a caller sets it.
		/// </summary>
		private common.BattleRoundsItem _roundsItem = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="roundsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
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
