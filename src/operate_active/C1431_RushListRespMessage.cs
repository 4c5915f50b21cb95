/*
 * Defines protobuf-net message contracts for the 1431 reply. C1431_RushListRespMessage carries an
 * activeId, a repeated batchList of RushBatchItem entries (field 2) and a batchId (field 3), and
 * each RushBatchItem holds its own batchId and batchName. GoodLuckGainInfoItem is a separate
 * two-field contract (roleName, gainAttrValue) declared alongside them. None of the classes holds
 * logic: a serializer fills them through the public setters and the read-only list getter, so the
 * peer's schema must match the ProtoMember field numbers, not the property names.
 */
using System;
using System.Collections.Generic;

namespace operate_active
{
	#region 1431 冲战竞猜
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoodLuckGainInfoItem")]
  public class GoodLuckGainInfoItem : global::ProtoBuf.IExtensible
  {
    public GoodLuckGainInfoItem() {}
    
    /// <summary>
    /// Starts as the empty string rather than null, matching the DefaultValue attribute. A value
    /// equal to that default is not written, and a missing field reads back as "".
    /// </summary>
    private string _roleName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string roleName
    {
      get { return _roleName; }
      set { _roleName = value; }
    }
  
    private int _gainAttrValue = default(int);
    /// <summary>
    /// TwosComplement is a plain varint, so a negative value takes ten bytes on the wire while
    /// small non-negative values take one or two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gainAttrValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int gainAttrValue
    {
      get { return _gainAttrValue; }
      set { _gainAttrValue = value; }
    }
    /// <summary>
    /// Holds fields whose numbers this class does not declare, so they survive a read and re-write.
    /// It stays null until GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RushBatchItem")]
  public class RushBatchItem : global::ProtoBuf.IExtensible
  {
    public RushBatchItem() {}
    
    private int _batchId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"batchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int batchId
    {
      get { return _batchId; }
      set { _batchId = value; }
    }
  
    private string _batchName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"batchName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string batchName
    {
      get { return _batchName; }
      set { _batchName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1431_RushListRespMessage")]
  public class C1431_RushListRespMessage : global::ProtoBuf.IExtensible
  {
    public C1431_RushListRespMessage() {}
    
    private int _activeId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int activeId
    {
      get { return _activeId; }
      set { _activeId = value; }
    }
    /// <summary>
    /// Read-only and created at construction, so the list is never null and deserialization appends
    /// to it rather than replacing it. An empty list writes no field 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RushBatchItem> _batchList = new global::System.Collections.Generic.List<RushBatchItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"batchList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RushBatchItem> batchList
    {
      get { return _batchList; }
    }
  
    /// <summary>
    /// Separate from the batchId inside each RushBatchItem. Zero is the default, so a zero batchId
    /// and an absent one look the same on the wire.
    /// </summary>
    private int _batchId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"batchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int batchId
    {
      get { return _batchId; }
      set { _batchId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

#endregion
}
