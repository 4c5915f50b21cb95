/*
 * Defines the 1434 shop contracts. C1434_RushShopReqMessage sends only an activeId, and
 * C1434_RushShopRespMessage answers with the same activeId and a repeated exchangeList of
 * RushExchangeItem. Each RushExchangeItem describes one entry by exchangeId, goodsId and goodsNum,
 * a consume amount, a curTime/maxTime pair and a dayRefresh int. Its exchangeId has the same name
 * and type as the exchangeId in C1435_RushExchangeReqMessage. None of these classes derives a
 * value from another field; every figure travels exactly as set.
 */
using System;
using System.Collections.Generic;

namespace operate_active
{
	#region 1434 冲战商店兑换
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1434_RushShopReqMessage")]
  public class C1434_RushShopReqMessage : global::ProtoBuf.IExtensible
  {
    public C1434_RushShopReqMessage() {}
    
    private int _activeId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int activeId
    {
      get { return _activeId; }
      set { _activeId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
  
  
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RushExchangeItem")]
  public class RushExchangeItem : global::ProtoBuf.IExtensible
  {
    public RushExchangeItem() {}
    
    private int _exchangeId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exchangeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int exchangeId
    {
      get { return _exchangeId; }
      set { _exchangeId = value; }
    }
  
    private int _goodsId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int goodsId
    {
      get { return _goodsId; }
      set { _goodsId = value; }
    }
  
    private int _goodsNum = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int goodsNum
    {
      get { return _goodsNum; }
      set { _goodsNum = value; }
    }
  
    /// <summary>
    /// Defaults to zero like the other counts, so a consume of 0 and an unsent consume look the
    /// same to the receiver.
    /// </summary>
    private int _consume = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"consume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int consume
    {
      get { return _consume; }
      set { _consume = value; }
    }
  
    /// <summary>
    /// curTime and maxTime are stored with no relation between them. For example, curTime 3 and
    /// maxTime 5 go out as two separate varints under fields 5 and 6, and nothing here stops
    /// curTime from exceeding maxTime.
    /// </summary>
    private int _curTime = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"curTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int curTime
    {
      get { return _curTime; }
      set { _curTime = value; }
    }
  
    private int _maxTime = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int maxTime
    {
      get { return _maxTime; }
      set { _maxTime = value; }
    }
  
    /// <summary>
    /// Encoded as an int varint, not a bool, so values other than 0 and 1 pass through unchanged. A
    /// value of 0 is not written.
    /// </summary>
    private int _dayRefresh = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"dayRefresh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int dayRefresh
    {
      get { return _dayRefresh; }
      set { _dayRefresh = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1434_RushShopRespMessage")]
  public class C1434_RushShopRespMessage : global::ProtoBuf.IExtensible
  {
    public C1434_RushShopRespMessage() {}
    
    private int _activeId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int activeId
    {
      get { return _activeId; }
      set { _activeId = value; }
    }
    /// <summary>
    /// Never null: it is created with the message and, being read-only, filled in place by the
    /// deserializer. A reply with no exchange entries carries no field 2 and leaves the list empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RushExchangeItem> _exchangeList = new global::System.Collections.Generic.List<RushExchangeItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"exchangeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RushExchangeItem> exchangeList
    {
      get { return _exchangeList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

#endregion
}
