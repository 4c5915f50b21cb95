/*
 * Message holding only a text info under field 1. An empty info is not written, so a message
 * without that field decodes with info as an empty string.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace user_login
{
[Serializable, ProtoContract(Name="C0010_ServerShutDownTipsRespMessage")]
public class C0010_ServerShutDownTipsRespMessage : IExtensible
{
	private string _info = string.Empty;
	[ProtoMember(1, IsRequired = false, Name="info", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string info
	{
		get { return _info; }
		set { _info = value; }
	}
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
