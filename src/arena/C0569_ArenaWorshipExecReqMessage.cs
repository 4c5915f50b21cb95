/*
 * Request contract naming a target by targetRoleId, a varint int under tag 1. An id of 0 is the
 * default and is not written, so the receiver sees the same 0 as when no id was set.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace arena
{
	[Serializable, ProtoContract(Name = @"C0569_ArenaWorshipExecReqMessage")]
	public class C0569_ArenaWorshipExecReqMessage : IExtensible
	{
		
		private int _targetRoleId = default(int);
		[ProtoMember(1, IsRequired = false, Name = @"targetRoleId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int targetRoleId
		{
			get { return _targetRoleId; }
			set { _targetRoleId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
	}
	
}
