/*
 * Request carrying thirteen optional protobuf fields: the strings tokenId, resType, versionNumber,
 * serverId, remark1, remark2, sign and langName, and the integers emulatorType, channelId,
 * langType, protoVersion and unixFormatTime. protobuf-net maps each property to its ProtoMember
 * number and writes only values that differ from their DefaultValue. On reading, absent fields
 * stay at their initial empty string or 0, and fields with other numbers are kept in the extension
 * object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace user_login
{
[Serializable, ProtoContract(Name="C0101_UserLoginReqMessage")]
public class C0101_UserLoginReqMessage : IExtensible
{
	private string _tokenId = string.Empty;
	[ProtoMember(1, IsRequired = false, Name="tokenId", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string tokenId
	{
		get { return _tokenId; }
		set { _tokenId = value; }
	}
	private string _resType = string.Empty;
	[ProtoMember(2, IsRequired = false, Name="resType", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string resType
	{
		get { return _resType; }
		set { _resType = value; }
	}
	private int _emulatorType;
	/// <summary>
	/// Varint-encoded like the other ints here, so a value of 0 costs nothing on the wire because
	/// it is not written at all.
	/// </summary>
	[ProtoMember(3, IsRequired = false, Name="emulatorType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int emulatorType
	{
		get { return _emulatorType; }
		set { _emulatorType = value; }
	}
	private string _versionNumber = string.Empty;
	[ProtoMember(4, IsRequired = false, Name="versionNumber", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string versionNumber
	{
		get { return _versionNumber; }
		set { _versionNumber = value; }
	}
	private int _channelId;
	[ProtoMember(5, IsRequired = false, Name="channelId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int channelId
	{
		get { return _channelId; }
		set { _channelId = value; }
	}
	private int _langType;
	[ProtoMember(6, IsRequired = false, Name="langType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int langType
	{
		get { return _langType; }
		set { _langType = value; }
	}
	private int _protoVersion;
	[ProtoMember(7, IsRequired = false, Name="protoVersion", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int protoVersion
	{
		get { return _protoVersion; }
		set { _protoVersion = value; }
	}
	/// <summary>
	/// A signed 32-bit value, so nothing above 2147483647 can be stored in this field.
	/// </summary>
	private int _unixFormatTime;
	[ProtoMember(8, IsRequired = false, Name="unixFormatTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int unixFormatTime
	{
		get { return _unixFormatTime; }
		set { _unixFormatTime = value; }
	}
	/// <summary>
	/// Held as a string here, while C0005_SocketConnReqMessage holds serverId as an int, so code
	/// passing the value from one message to the other has to convert it.
	/// </summary>
	private string _serverId = string.Empty;
	[ProtoMember(9, IsRequired = false, Name="serverId", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string serverId
	{
		get { return _serverId; }
		set { _serverId = value; }
	}
	private string _remark1 = string.Empty;
	[ProtoMember(10, IsRequired = false, Name="remark1", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string remark1
	{
		get { return _remark1; }
		set { _remark1 = value; }
	}
	private string _remark2 = string.Empty;
	[ProtoMember(11, IsRequired = false, Name="remark2", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string remark2
	{
		get { return _remark2; }
		set { _remark2 = value; }
	}
	/// <summary>
	/// Empty by default like the other strings here. An empty sign is not written and reads back as
	/// empty, the same as a message that never set it.
	/// </summary>
	private string _sign = string.Empty;
	[ProtoMember(12, IsRequired = false, Name="sign", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string sign
	{
		get { return _sign; }
		set { _sign = value; }
	}
	private string _langName = string.Empty;
	[ProtoMember(13, IsRequired = false, Name="langName", DataFormat = DataFormat.Default)]
	[DefaultValue("")]
	public string langName
	{
		get { return _langName; }
		set { _langName = value; }
	}
	/// <summary>
	/// Holds fields received with numbers other than 1 to 13, so they are written back out if this
	/// object is serialized again rather than being lost.
	/// </summary>
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
