/*
 * Request contract holding one score under tag 1 as a varint; a score of 0 equals the declared
 * default, so it is left out and the message then serializes to zero bytes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace arena
{
	[Serializable, ProtoContract(Name = @"C0565_ArenaScoreAwardReqMessage")]
	public class C0565_ArenaScoreAwardReqMessage : IExtensible
	{
		
		private int _score = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"score", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
