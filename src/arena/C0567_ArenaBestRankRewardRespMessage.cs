/*
 * Reply contract for the best-rank reward, with a result code, info text, awardedBestRank and
 * bestRankHint under tags 1 to 4.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace arena
{
	[Serializable, ProtoContract(Name = @"C0567_ArenaBestRankRewardRespMessage")]
	public class C0567_ArenaBestRankRewardRespMessage : IExtensible
	{
		
		private int _result = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Initialized to string.Empty rather than null, so reading info on a fresh or empty
		/// message yields an empty string.
		/// </summary>
		private string _info = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _awardedBestRank = default(int);
		[ProtoMember(3, IsRequired = false, Name = @"awardedBestRank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int awardedBestRank
		{
			get { return _awardedBestRank; }
			set { _awardedBestRank = value; }
		}
		/// <summary>
		/// Same rule as the other ints: 0 is omitted, so a receiver cannot tell a hint of 0 from a
		/// hint that was never set.
		/// </summary>
		private int _bestRankHint = default(int);
		[ProtoMember(4, IsRequired = false, Name = @"bestRankHint", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bestRankHint
		{
			get { return _bestRankHint; }
			set { _bestRankHint = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
