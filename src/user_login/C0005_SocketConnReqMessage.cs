/*
 * Request with a text httpSessionId in field 1 and an integer serverId in field 2, serialized by
 * protobuf-net. Both are optional, and values at their defaults are left out of the output.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace user_login
{
[Serializable, ProtoContract(Name="C0005_SocketConnReqMessage")]
public class C0005_SocketConnReqMessage : IExtensible
{
	private string _httpSessionId = string.Empty;
	[ProtoMember(1, IsRequired = false, Name="httpSessionId", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string httpSessionId
	{
		get { return _httpSessionId; }
		set { _httpSessionId = value; }
	}
	/// <summary>
	/// Encoded as a varint, so values from 0 to 127 take one byte, while a negative value takes
	/// ten.
	/// </summary>
	private int _serverId;
	[ProtoMember(2, IsRequired = false, Name="serverId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int serverId
	{
		get { return _serverId; }
		set { _serverId = value; }
	}
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
