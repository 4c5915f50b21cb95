/*
 * Defines a protobuf-net response whose only field names one hint by id.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using ProtoBuf;

namespace hint
{
    [ProtoContract(Name=@"C1002_HintRemoveRespMessage")]
    [global::System.Serializable]
  public partial class C1002_HintRemoveRespMessage : IExtensible
  {
    public C1002_HintRemoveRespMessage() {}
    
    /// <summary>
    /// Encoded as a varint in field 1. An id of 0 equals the default and is left off the wire.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
