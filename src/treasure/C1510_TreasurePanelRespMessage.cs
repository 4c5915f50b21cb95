/*
 * Reply with two integers, remValue and maxValue, and a repeated integer list, battleId,
 * serialized by protobuf-net as fields 1 to 3. The two scalars are skipped on output when they are
 * 0.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace treasure
{
[Serializable, ProtoContract(Name="C1510_TreasurePanelRespMessage")]
public class C1510_TreasurePanelRespMessage : IExtensible
{
	private int _remValue;
	[ProtoMember(1, IsRequired = false, Name="remValue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int remValue
	{
		get { return _remValue; }
		set { _remValue = value; }
	}
	private int _maxValue;
	[ProtoMember(2, IsRequired = false, Name="maxValue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
	public int maxValue
	{
		get { return _maxValue; }
		set { _maxValue = value; }
	}
	/// <summary>
	/// Read-only list that decoding fills by adding each value. With IsPacked not set, each element
	/// is written as its own field-3 entry, and an empty list writes nothing.
	/// </summary>
	private readonly List<int> _battleId = new List<int>();
	[ProtoMember(3, Name="battleId", DataFormat = DataFormat.TwosComplement)]
	public List<int> battleId
	{
		get { return _battleId; }
	}
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
