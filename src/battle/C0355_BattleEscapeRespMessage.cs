/*
 * Reply to the escape request, holding only a result code and an info string on protobuf-net tags
 * 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battle
{
[Serializable, ProtoContract(Name=@"C0355_BattleEscapeRespMessage")]
public class C0355_BattleEscapeRespMessage : IExtensible
{
	private int _result = default(int);
	[DefaultValue(default(int))]
	[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
	public int result
	{
		get { return _result; }
		set { _result = value; }
	}
	/// <summary>
	/// Starts as the empty string, the same as DefaultValue, so an unset info is not written. It
	/// reads back as empty rather than null.
	/// </summary>
	private string _info = string.Empty;
	[DefaultValue("")]
	[ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
	public string info
	{
		get { return _info; }
		set { _info = value; }
	}
	private IExtension extensionObject;
	IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
