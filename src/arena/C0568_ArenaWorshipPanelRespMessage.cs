/*
 * Reply contract for the worship panel, with a result code, an info string and a list of
 * hero.ArenaRoleItem entries under tag 3, whose layout comes from the hero namespace.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace arena
{
	[Serializable, ProtoContract(Name = @"C0568_ArenaWorshipPanelRespMessage")]
	public class C0568_ArenaWorshipPanelRespMessage : IExtensible
	{
		
		/// <summary>
		/// Created once with the message and exposed without a setter, so callers add items to it
		/// directly; an empty list writes nothing.
		/// </summary>
		private readonly List<hero.ArenaRoleItem> _roleItems = new List<hero.ArenaRoleItem>();
		[ProtoMember(3, Name = @"roleItems", DataFormat = DataFormat.Default)]
		public List<hero.ArenaRoleItem> roleItems
		{
			get { return _roleItems; }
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
