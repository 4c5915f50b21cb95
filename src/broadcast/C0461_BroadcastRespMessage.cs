/*
 * Broadcast reply carrying only a content string as protobuf-net field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace broadcast
{
  [Serializable, ProtoContract(Name=@"C0461_BroadcastRespMessage")]
  public class C0461_BroadcastRespMessage : IExtensible
  {
    /// <summary>
    /// An empty content equals DefaultValue and is not written, so the message body is then empty.
    /// </summary>
    private string _content = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
