/*
 * Defines protobuf-net contracts for warehouse goods. An empty sync request is answered by a
 * response carrying two goods lists. A sell request names goodsId and goodsNum and is answered
 * with a result and info text, and a compose request names a targetGoodsId. Properties map to wire
 * tags by their ProtoMember numbers, and the list element types come from the common namespace.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace warehouse {
  [Serializable, ProtoContract(Name=@"C0150_GoodsSynchReqMessage")]
  public partial class C0150_GoodsSynchReqMessage : IExtensible
  {
    /// <summary>
    /// The sync request has no declared fields, so it encodes to zero bytes unless extension data
    /// was kept.
    /// </summary>
    public C0150_GoodsSynchReqMessage() {}
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"C0150_GoodsSynchRespMessage")]
  public partial class C0150_GoodsSynchRespMessage : IExtensible
  {
    public C0150_GoodsSynchRespMessage() {}
    
    /// <summary>
    /// The two lists are independent repeated fields. The serializer writes all of tag 1 before tag
    /// 2 and keeps order within each, but nothing here ties an entry in one list to an entry in the
    /// other. Both are readonly, so decoding appends.
    /// </summary>
    private readonly List<common.GoodsItem> _itemList = new List<common.GoodsItem>();
    [ProtoMember(1, IsRequired = false, Name=@"itemList", DataFormat = DataFormat.Default)]
    public List<common.GoodsItem> itemList
    {
      get { return _itemList; }
    }
  
    private readonly List<common.GoodsInstanceItem> _instanceItemList = new List<common.GoodsInstanceItem>();
    [ProtoMember(2, IsRequired = false, Name=@"instanceItemList", DataFormat = DataFormat.Default)]
    public List<common.GoodsInstanceItem> instanceItemList
    {
      get { return _instanceItemList; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"C0151_GoodsSellReqMessage")]
  public partial class C0151_GoodsSellReqMessage : IExtensible
  {
    public C0151_GoodsSellReqMessage() {}
    
    private int _goodsId;
    [ProtoMember(1, IsRequired = false, Name=@"goodsId", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int goodsId
    {
      get { return _goodsId; }
      set { _goodsId = value; }
    }
    /// <summary>
    /// The goodsNum field is a TwosComplement varint with no range check: 0 is omitted on the wire
    /// and reads back as 0, and a negative count would be sent as ten bytes.
    /// </summary>
    private int _goodsNum;
    [ProtoMember(2, IsRequired = false, Name=@"goodsNum", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int goodsNum
    {
      get { return _goodsNum; }
      set { _goodsNum = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"C0151_GoodsSellRespMessage")]
  public partial class C0151_GoodsSellRespMessage : IExtensible
  {
    public C0151_GoodsSellRespMessage() {}
    
    /// <summary>
    /// The result field at 0 is not written, so a response with result 0 and empty info has an
    /// empty body.
    /// </summary>
    private int _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private string _info = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"C0152_GoodsComposeReqMessage")]
  public partial class C0152_GoodsComposeReqMessage : IExtensible
  {
    public C0152_GoodsComposeReqMessage() {}
    
    /// <summary>
    /// The compose request's only field is targetGoodsId. If it is 0, the request body is empty.
    /// </summary>
    private int _targetGoodsId;
    [ProtoMember(1, IsRequired = false, Name=@"targetGoodsId", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int targetGoodsId
    {
      get { return _targetGoodsId; }
      set { _targetGoodsId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
