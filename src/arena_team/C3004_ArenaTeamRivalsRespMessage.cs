/*
 * Reply contract listing rivals as hero.ArenaRoleItem entries under tag 3, along with a result
 * code and info text.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace arena_team
{
	[Serializable, ProtoContract(Name = @"C3004_ArenaTeamRivalsRespMessage")]
	public class C3004_ArenaTeamRivalsRespMessage : IExtensible
	{
		
		/// <summary>
		/// Each rival is a length-delimited submessage. Decoding appends them in wire order to this
		/// pre-built list, so an empty or absent tag 3 leaves the list empty rather than null.
		/// </summary>
		private readonly List<hero.ArenaRoleItem> _rivalItems = new List<hero.ArenaRoleItem>();
		[ProtoMember(3, Name = @"rivalItems", DataFormat = DataFormat.Default)]
		public List<hero.ArenaRoleItem> rivalItems
		{
			get { return _rivalItems; }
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
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
