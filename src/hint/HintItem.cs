/*
 * Describes one hint as an id and a hintType. It is the element type of the hint list response's
 * hintList.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using ProtoBuf;

namespace hint
{
    [ProtoContract(Name=@"HintItem")]
    [global::System.Serializable]
  public partial class HintItem : IExtensible
  {
    public HintItem() {}
    
    /// <summary>
    /// Uses field 1 and varint encoding, the same as the id in the add and remove responses.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Defaults to 0, and a value of 0 is not written.
    /// </summary>
    private int _hintType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hintType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int hintType
    {
      get { return _hintType; }
      set { _hintType = value; }
    }

    /// <summary>
    /// Stores fields from the wire that this class does not declare, so they survive a decode and
    /// re-encode.
    /// </summary>
    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
    
}
