/*
 * Request contract naming one rank under tag 1 as a varint; a rank of 0 is not sent, and a
 * negative rank takes ten bytes because the int uses plain varint rather than zigzag encoding.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace arena
{
	[Serializable, ProtoContract(Name = @"C0567_ArenaBestRankRewardReqMessage")]
	public class C0567_ArenaBestRankRewardReqMessage : IExtensible
	{
		
		private int _rank = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
