/*
 * Describes one lumber entry by lumberId, remainDate and hireLevel. It is the element of the list
 * response and the single item in the hire response.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using ProtoBuf;

namespace lumber
{
    [ProtoContract(Name=@"LumberItem")]
    [global::System.Serializable]
  public partial class LumberItem : IExtensible
  {
    public LumberItem() {}
    
    /// <summary>
    /// Same field number and encoding as the lumberId in the award request, so a value read here
    /// can be sent there unchanged.
    /// </summary>
    private int _lumberId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lumberId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int lumberId
    {
      get { return _lumberId; }
      set { _lumberId = value; }
    }
    /// <summary>
    /// Plain varint encoding: a value such as 3600 takes two bytes, and 0 is omitted entirely.
    /// </summary>
    private int _remainDate = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remainDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int remainDate
    {
      get { return _remainDate; }
      set { _remainDate = value; }
    }
    /// <summary>
    /// hireLevel defaults to 0 and is also left out when it holds that value.
    /// </summary>
    private int _hireLevel = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hireLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int hireLevel
    {
      get { return _hireLevel; }
      set { _hireLevel = value; }
    }

    /// <summary>
    /// Keeps unrecognized wire fields so that re-encoding this item emits them again.
    /// </summary>
    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
