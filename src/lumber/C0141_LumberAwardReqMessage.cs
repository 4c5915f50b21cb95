/*
 * Defines a protobuf-net request that names one lumber entry by lumberId for an award.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using ProtoBuf;

namespace lumber
{
    [ProtoContract(Name=@"C0141_LumberAwardReqMessage")]
    [global::System.Serializable]
  public partial class C0141_LumberAwardReqMessage : IExtensible
  {
    public C0141_LumberAwardReqMessage() {}
    
    /// <summary>
    /// Uses field 1 and the same varint encoding as LumberItem.lumberId. A value of 0 is not
    /// written and arrives as the default.
    /// </summary>
    private int _lumberId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lumberId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int lumberId
    {
      get { return _lumberId; }
      set { _lumberId = value; }
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
