/*
 * Defines a protobuf-net request that names the mail whose attachments are wanted by its string
 * id.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using ProtoBuf;

namespace mail
{
    [ProtoContract(Name=@"C0702_MailGetAttachmentReqMessage")]
    [global::System.Serializable]
  public partial class C0702_MailGetAttachmentReqMessage : IExtensible
  {
    public C0702_MailGetAttachmentReqMessage() {}
    
    /// <summary>
    /// Same string type and field number as the id in the read request. An empty string equals the
    /// default and is not written.
    /// </summary>
    private string _id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
