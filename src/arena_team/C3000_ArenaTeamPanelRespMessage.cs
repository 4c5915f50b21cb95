/*
 * Defines the team arena panel reply and the TeamLineup type it nests. The reply collects a result
 * code and info text, a long timeToEnd, rank and score figures, defend and attack teams with their
 * tactics ids, dare counters and a scoreTop3 list of rank.RankBaseItem. TeamLineup pairs an id
 * with an ordered list of ints, and the lineup change request in this namespace uses it as well.
 * Tag numbers, not declaration order, set the wire layout; attackTactics is declared after
 * attackTeams yet uses tag 15 against 16.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace arena_team
{
	[Serializable, ProtoContract(Name = @"C3000_ArenaTeamPanelRespMessage")]
	public class C3000_ArenaTeamPanelRespMessage : IExtensible
	{
		
		private readonly List<TeamLineup> _defendTeams = new List<TeamLineup>();
		[ProtoMember(4, Name = @"defendTeams", DataFormat = DataFormat.Default)]
		public List<TeamLineup> defendTeams
		{
			get { return _defendTeams; }
		}
		
		/// <summary>
		/// Nothing in this class limits the list to three entries; its length is whatever the
		/// sender wrote.
		/// </summary>
		private readonly List<rank.RankBaseItem> _scoreTop3 = new List<rank.RankBaseItem>();
		[ProtoMember(5, Name = @"scoreTop3", DataFormat = DataFormat.Default)]
		public List<rank.RankBaseItem> scoreTop3
		{
			get { return _scoreTop3; }
		}
		
		private int _result = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// A 64-bit varint; like the int fields it is omitted at 0, and a negative value takes ten
		/// bytes.
		/// </summary>
		private long _timeToEnd = default(long);
		[ProtoMember(3, IsRequired = false, Name = @"timeToEnd", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long timeToEnd
		{
			get { return _timeToEnd; }
			set { _timeToEnd = value; }
		}
		private int _selfRank = default(int);
		[ProtoMember(6, IsRequired = false, Name = @"selfRank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int selfRank
		{
			get { return _selfRank; }
			set { _selfRank = value; }
		}
		private int _curScore = default(int);
		[ProtoMember(7, IsRequired = false, Name = @"curScore", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int curScore
		{
			get { return _curScore; }
			set { _curScore = value; }
		}
		private string _sectionName = string.Empty;
		[ProtoMember(9, IsRequired = false, Name = @"sectionName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string sectionName
		{
			get { return _sectionName; }
			set { _sectionName = value; }
		}
		private int _defendCombat = default(int);
		[ProtoMember(10, IsRequired = false, Name = @"defendCombat", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int defendCombat
		{
			get { return _defendCombat; }
			set { _defendCombat = value; }
		}
		private int _defendTactics = default(int);
		[ProtoMember(11, IsRequired = false, Name = @"defendTactics", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int defendTactics
		{
			get { return _defendTactics; }
			set { _defendTactics = value; }
		}
		/// <summary>
		/// lastDareNum and dareNumMax are independent ints; this class does not check that one
		/// stays within the other.
		/// </summary>
		private int _lastDareNum = default(int);
		[ProtoMember(12, IsRequired = false, Name = @"lastDareNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int lastDareNum
		{
			get { return _lastDareNum; }
			set { _lastDareNum = value; }
		}
		private int _dareNumMax = default(int);
		[ProtoMember(13, IsRequired = false, Name = @"dareNumMax", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int dareNumMax
		{
			get { return _dareNumMax; }
			set { _dareNumMax = value; }
		}
		private int _rankId = default(int);
		[ProtoMember(14, IsRequired = false, Name = @"rankId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}
		/// <summary>
		/// Like defendTeams, holds TeamLineup entries, and each one is written as a separate
		/// length-delimited submessage under tag 16.
		/// </summary>
		private readonly List<TeamLineup> _attackTeams = new List<TeamLineup>();
		[ProtoMember(16, Name = @"attackTeams", DataFormat = DataFormat.Default)]
		public List<TeamLineup> attackTeams
		{
			get { return _attackTeams; }
		}
		
		private int _attackTactics = default(int);
		[ProtoMember(15, IsRequired = false, Name = @"attackTactics", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int attackTactics
		{
			get { return _attackTactics; }
			set { _attackTactics = value; }
		}
		/// <summary>
		/// Holds fields whose tags this class does not declare, such as a tag 8, so they survive
		/// when the message is serialized again.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
	/// <summary>
	/// Nested team entry with id under tag 1 and lineup under tag 2. The lineup ints are written
	/// one tag each in list order and read back in the same order, so positions in the list survive
	/// a round trip; an empty lineup with id 0 writes nothing and gives an empty submessage.
	/// </summary>
	[Serializable, ProtoContract(Name = @"TeamLineup")]
	public class TeamLineup : IExtensible
	{
		
		private readonly List<int> _lineup = new List<int>();
		[ProtoMember(2, Name = @"lineup", DataFormat = DataFormat.TwosComplement)]
		public List<int> lineup
		{
			get { return _lineup; }
		}
		
		private int _id = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
