/*
 * Reply contract with a result code, info text and a list of worshipRoleIds.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace arena
{
	[Serializable, ProtoContract(Name = @"C0569_ArenaWorshipExecRespMessage")]
	public class C0569_ArenaWorshipExecRespMessage : IExtensible
	{
		
		/// <summary>
		/// Each id is written as its own unpacked tag-3 varint. On decode the ids are appended in
		/// wire order, so duplicates and ordering are kept exactly as sent.
		/// </summary>
		private readonly List<int> _worshipRoleIds = new List<int>();
		[ProtoMember(3, Name = @"worshipRoleIds", DataFormat = DataFormat.TwosComplement)]
		public List<int> worshipRoleIds
		{
			get { return _worshipRoleIds; }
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
