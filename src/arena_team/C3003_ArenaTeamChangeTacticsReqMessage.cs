/*
 * Request contract carrying a type and a tacticsId under tags 1 and 2, both varint ints. Each is
 * skipped when 0, so a request with type 3 and tacticsId 0 writes only the tag-1 field and decodes
 * with tacticsId 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace arena_team
{
	[Serializable, ProtoContract(Name = @"C3003_ArenaTeamChangeTacticsReqMessage")]
	public class C3003_ArenaTeamChangeTacticsReqMessage : IExtensible
	{
		
		private int _type = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _tacticsId = default(int);
		[ProtoMember(2, IsRequired = false, Name = @"tacticsId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tacticsId
		{
			get { return _tacticsId; }
			set { _tacticsId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
