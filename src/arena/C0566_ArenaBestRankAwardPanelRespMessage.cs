/*
 * Reply contract carrying two ranks, bestRank under tag 1 and awardedBestRank under tag 2, both
 * varint ints. A value of 0 matches the default and is not written, so a reply with both ranks at
 * 0 serializes to zero bytes and reads back as 0 and 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace arena
{
	[Serializable, ProtoContract(Name = @"C0566_ArenaBestRankAwardPanelRespMessage")]
	public class C0566_ArenaBestRankAwardPanelRespMessage : IExtensible
	{
		
		private int _bestRank = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"bestRank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int bestRank
		{
			get { return _bestRank; }
			set { _bestRank = value; }
		}
		private int _awardedBestRank = default(int);
		[ProtoMember(2, IsRequired = false, Name = @"awardedBestRank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int awardedBestRank
		{
			get { return _awardedBestRank; }
			set { _awardedBestRank = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
