/*
 * Defines two protobuf-net contracts for mail. MailItem holds one mail's id, owner roleId, type,
 * title, sender, times, text, read and delete flags, and its attachments. AttachmentItem names one
 * attachment by goodsId, attrId and count, and MailItem embeds these as repeated field 10.
 * MailItem is itself the element type of the mail list response. Every scalar field is optional,
 * with 0 or an empty string as its default, and is left off the wire at that default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using ProtoBuf;

namespace mail
{
    [ProtoContract(Name=@"MailItem")]
    [global::System.Serializable]
  public partial class MailItem : IExtensible
  {
    public MailItem() {}
    
    /// <summary>
    /// A string id, the same type as the id sent in the read and attachment requests and the ids in
    /// the one-key response lists. An empty id is not written.
    /// </summary>
    private string _id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// roleId is a varint in field 2, and a value of 0 is omitted.
    /// </summary>
    private int _roleId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    /// <summary>
    /// type is an int with a default of 0, the same type as the type field sent in the read
    /// request.
    /// </summary>
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// title, from and content are strings that start empty, never null, and are written only when
    /// non-empty.
    /// </summary>
    private string _title = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private string _from = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string from
    {
      get { return _from; }
      set { _from = value; }
    }
    /// <summary>
    /// A 64-bit long written as a varint. Its unit is not fixed by this class, and 0 is both the
    /// default and the value left off the wire.
    /// </summary>
    private long _createTime = default(long);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"createTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long createTime
    {
      get { return _createTime; }
      set { _createTime = value; }
    }
    private string _content = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    /// <summary>
    /// Same encoding as createTime. A large positive value such as a millisecond count fits in at
    /// most ten varint bytes.
    /// </summary>
    private long _endTime = default(long);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    /// <summary>
    /// readed is an int, not a bool. Its default is 0, which is not written, and any other value is
    /// carried as it is.
    /// </summary>
    private int _readed = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"readed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int readed
    {
      get { return _readed; }
      set { _readed = value; }
    }
    /// <summary>
    /// Readonly list, so protobuf-net appends decoded field-10 entries. A mail with no attachments
    /// decodes to an empty list rather than null.
    /// </summary>
    private readonly System.Collections.Generic.List<AttachmentItem> _attachments = new System.Collections.Generic.List<AttachmentItem>();
    [global::ProtoBuf.ProtoMember(10, Name=@"attachments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<AttachmentItem> attachments
    {
      get { return _attachments; }
    }
  
    /// <summary>
    /// deleteAfterRead is also an int with a default of 0. It sits at field 11, after the
    /// attachments.
    /// </summary>
    private int _deleteAfterRead = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"deleteAfterRead", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int deleteAfterRead
    {
      get { return _deleteAfterRead; }
      set { _deleteAfterRead = value; }
    }

    /// <summary>
    /// Keeps wire fields this class does not declare, so a decode and re-encode of a MailItem does
    /// not drop them.
    /// </summary>
    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
    
  [ProtoContract(Name=@"AttachmentItem")]
  [global::System.Serializable]
  public partial class AttachmentItem : IExtensible
  {
    /// <summary>
    /// The three AttachmentItem fields are plain varints with a default of 0, so an attachment with
    /// a count of 0 is encoded with no count field.
    /// </summary>
    public AttachmentItem() {}
    
    /// <summary>
    /// goodsId is field 1. A value of 0 is omitted and reads back as 0.
    /// </summary>
    private int _goodsId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int goodsId
    {
      get { return _goodsId; }
      set { _goodsId = value; }
    }
    /// <summary>
    /// attrId is field 2 and follows the same default rule as goodsId.
    /// </summary>
    private int _attrId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attrId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int attrId
    {
      get { return _attrId; }
      set { _attrId = value; }
    }
    /// <summary>
    /// count is field 3. A negative count would take ten bytes under TwosComplement encoding.
    /// </summary>
    private int _count = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
