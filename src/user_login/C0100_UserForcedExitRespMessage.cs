/*
 * Reply with an integer sessionState in field 1 and a text info in field 2. Both are optional
 * protobuf-net fields, and a value equal to its default is left out when writing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace user_login
{
[Serializable, ProtoContract(Name="C0100_UserForcedExitRespMessage")]
public class C0100_UserForcedExitRespMessage : IExtensible
{
	/// <summary>
	/// A sessionState of 0 looks the same to the receiver as no sessionState at all.
	/// </summary>
	private int _sessionState;
	[ProtoMember(1, IsRequired = false, Name="sessionState", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int sessionState
	{
		get { return _sessionState; }
		set { _sessionState = value; }
	}
	private string _info = string.Empty;
	[ProtoMember(2, IsRequired = false, Name="info", DataFormat = DataFormat.Default)]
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
