/*
 * Broadcast list reply, holding one repeated field of BroadcastItem entries on protobuf-net tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace broadcast
{
  [Serializable, ProtoContract(Name=@"C0460_BroadcastListRespMessage")]
  public class C0460_BroadcastListRespMessage : IExtensible
  {
    /// <summary>
    /// There is no status or info field. An empty list produces an empty message, and the list is
    /// never null.
    /// </summary>
    private readonly List<BroadcastItem> _broadcastList = new List<BroadcastItem>();
    [ProtoMember(1, Name=@"broadcastList", DataFormat = DataFormat.Default)]
    public List<BroadcastItem> broadcastList
    {
      get { return _broadcastList; }
    }
  
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
