/*
 * Request contract sending a type selector and a list of TeamLineup entries. The int type is a
 * varint omitted at 0, and each team is written as a tag-2 submessage, so an empty list leaves
 * only the type on the wire, or nothing when type is 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace arena_team
{
	[Serializable, ProtoContract(Name = @"C3002_ArenaTeamChangeLineupReqMessage")]
	public class C3002_ArenaTeamChangeLineupReqMessage : IExtensible
	{
		
		private readonly List<TeamLineup> _teams = new List<TeamLineup>();
		[ProtoMember(2, Name = @"teams", DataFormat = DataFormat.Default)]
		public List<TeamLineup> teams
		{
			get { return _teams; }
		}
		
		private int _type = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
