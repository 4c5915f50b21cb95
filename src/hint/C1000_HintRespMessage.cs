/*
 * Defines the protobuf-net response that lists hints. It has a repeated field of integer ids and a
 * repeated field of HintItem entries, and both lists start empty.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using ProtoBuf;

namespace hint
{
    [ProtoContract(Name=@"C1000_HintListRespMessage")]
    [global::System.Serializable]
  public partial class C1000_HintListRespMessage : IExtensible
  {
    public C1000_HintListRespMessage() {}
    
    /// <summary>
    /// The field is repeated and not packed, so each id is written as its own field-1 entry.
    /// Decoded values are appended to this readonly list rather than replacing it.
    /// </summary>
    private readonly System.Collections.Generic.List<int> _ids = new System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> ids
    {
      get { return _ids; }
    }
  
    /// <summary>
    /// Each HintItem is written as a length-delimited sub-message under field 2. An empty list
    /// writes nothing.
    /// </summary>
    private readonly System.Collections.Generic.List<HintItem> _hintList = new System.Collections.Generic.List<HintItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"hintList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<HintItem> hintList
    {
      get { return _hintList; }
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
