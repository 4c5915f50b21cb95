/*
 * Defines the 1432 reply contract. C1432_RushDetailRespMessage echoes activeId and batchId and
 * adds title, activeDesc, a startDate/endDate pair, an integral value and a repeated groupList of
 * RushGroupItem (field 8). Each RushGroupItem carries its own groupId, startDate/endDate pair,
 * goodsId and goodsNum, four bet counters (sumBet, maxBet, curBet, limitBet) and a status code.
 * The classes only store values that the serializer reads and writes by field number.
 * C1433_RushBetReqMessage has activeId, batchId and groupId fields of the same names and types.
 */
using System;
using System.Collections.Generic;

namespace operate_active
{
	#region 1432 详情信息
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RushGroupItem")]
  public class RushGroupItem : global::ProtoBuf.IExtensible
  {
    public RushGroupItem() {}
    
    private int _groupId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int groupId
    {
      get { return _groupId; }
      set { _groupId = value; }
    }
  
    /// <summary>
    /// Declared long, unlike the int fields around it, so values beyond int range fit. The code
    /// gives no unit, and zero is both the default and what an absent field decodes to.
    /// </summary>
    private long _startDate = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long startDate
    {
      get { return _startDate; }
      set { _startDate = value; }
    }
  
    private long _endDate = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"endDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long endDate
    {
      get { return _endDate; }
      set { _endDate = value; }
    }
  
    private int _goodsId = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int goodsId
    {
      get { return _goodsId; }
      set { _goodsId = value; }
    }
  
    private int _goodsNum = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goodsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int goodsNum
    {
      get { return _goodsNum; }
      set { _goodsNum = value; }
    }
  
    /// <summary>
    /// sumBet, maxBet, curBet and limitBet are independent fields. This class does not relate them
    /// to each other, so any rule tying curBet to maxBet or limitBet lies with whoever fills or
    /// reads the message.
    /// </summary>
    private int _sumBet = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sumBet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int sumBet
    {
      get { return _sumBet; }
      set { _sumBet = value; }
    }
  
    private int _maxBet = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxBet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int maxBet
    {
      get { return _maxBet; }
      set { _maxBet = value; }
    }
  
    private int _curBet = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"curBet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int curBet
    {
      get { return _curBet; }
      set { _curBet = value; }
    }
  
    private int _limitBet = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"limitBet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int limitBet
    {
      get { return _limitBet; }
      set { _limitBet = value; }
    }
  
    /// <summary>
    /// An int code with no meanings defined in this code. A status of 0 is not written, so an
    /// absent field and status 0 read the same.
    /// </summary>
    private int _status = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1432_RushDetailRespMessage")]
  public class C1432_RushDetailRespMessage : global::ProtoBuf.IExtensible
  {
    public C1432_RushDetailRespMessage() {}
    
    private int _activeId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int activeId
    {
      get { return _activeId; }
      set { _activeId = value; }
    }
  
    private int _batchId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"batchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int batchId
    {
      get { return _batchId; }
      set { _batchId = value; }
    }
  
    /// <summary>
    /// String members default to "" rather than null, so an unset title or activeDesc reads back as
    /// an empty string.
    /// </summary>
    private string _title = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
  
    private string _activeDesc = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"activeDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string activeDesc
    {
      get { return _activeDesc; }
      set { _activeDesc = value; }
    }
  
    private long _startDate = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long startDate
    {
      get { return _startDate; }
      set { _startDate = value; }
    }
  
    private long _endDate = default(long);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"endDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long endDate
    {
      get { return _endDate; }
      set { _endDate = value; }
    }
  
    private int _integral = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int integral
    {
      get { return _integral; }
      set { _integral = value; }
    }
  
    /// <summary>
    /// Entries keep the order they were added in. Each RushGroupItem is encoded as its own
    /// length-prefixed nested message under field 8, once per entry. The list is read-only and
    /// never null, so it is empty when no groups arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RushGroupItem> _groupList = new global::System.Collections.Generic.List<RushGroupItem>();
    [global::ProtoBuf.ProtoMember(8, Name=@"groupList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RushGroupItem> groupList
    {
      get { return _groupList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

#endregion
}
