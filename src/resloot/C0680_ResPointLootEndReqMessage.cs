/*
 * Protobuf-net message with ints eventId, lootResult and sumBattleScore (fields 1 to 3), a sceneId
 * string (4) and two lists of common.BattleVideoRoundItem (5 and 6). Scalars equal to 0 or empty
 * are omitted. Each round item is written as its own nested entry under its list's field number.
 */
namespace resloot
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0680_ResPointLootEndReqMessage")]
	public class C0680_ResPointLootEndReqMessage : IExtensible
	{
		public C0680_ResPointLootEndReqMessage() {}
		
		private int _eventId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int eventId
		{
			get { return _eventId; }
			set { _eventId = value; }
		}
		/// <summary>
		/// lootResult is a plain int; 0 is not written and cannot be told apart from an absent
		/// value on the receiving side.
		/// </summary>
		private int _lootResult;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lootResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lootResult
		{
			get { return _lootResult; }
			set { _lootResult = value; }
		}
		/// <summary>
		/// sumBattleScore is a signed int in varint form; values past int range cannot be held, and
		/// negatives cost ten bytes.
		/// </summary>
		private int _sumBattleScore;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sumBattleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sumBattleScore
		{
			get { return _sumBattleScore; }
			set { _sumBattleScore = value; }
		}
		/// <summary>
		/// Starts as string.Empty, so a missing field 4 reads back as empty, not null.
		/// </summary>
		private string _sceneId = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sceneId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sceneId
		{
			get { return _sceneId; }
			set { _sceneId = value; }
		}
		/// <summary>
		/// Getter-only: callers add rounds to this instance, and decoding appends to it in wire
		/// order. Items are separate field-5 entries, so list order is preserved.
		/// </summary>
		private readonly List<common.BattleVideoRoundItem> _roundItems = new List<common.BattleVideoRoundItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"roundItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<common.BattleVideoRoundItem> roundItems
		{
			get { return _roundItems; }
		}
			
		/// <summary>
		/// Same handling as roundItems but under field 6; the two lists are encoded independently,
		/// and either may be empty, in which case it adds no bytes.
		/// </summary>
		private readonly List<common.BattleVideoRoundItem> _secondRoundItems = new List<common.BattleVideoRoundItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"secondRoundItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<common.BattleVideoRoundItem> secondRoundItems
		{
			get { return _secondRoundItems; }
		}
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
