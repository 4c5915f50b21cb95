/*
 * Declares one protobuf-net message with a single menuId integer, written as a varint in field 1
 * and left off the wire when it equals 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace menu
{
	[Serializable, ProtoContract(Name="C1453_MenuFuncReqMessage")]
	public class C1453_MenuFuncReqMessage : IExtensible
	{
		private int _menuId = default(int);
		[ProtoMember(1, IsRequired=false, Name="menuId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int menuId
		{
			get { return this._menuId; }
			set { this._menuId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
