/*
 * Defines the 1433 bet contracts. C1433_RushBetReqMessage names a target by activeId, batchId and
 * groupId and carries a bet amount. C1433_RushBetRespMessage returns a status code and info text,
 * echoes the three ids and reports sumBet and curBet. The reply numbers its ids 3 to 5, while the
 * request numbers them 1 to 3, so code that copies between the two must go by property, not by
 * tag.
 */
using System;

namespace operate_active
{
	#region 1433 冲战下注
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1433_RushBetReqMessage")]
  public class C1433_RushBetReqMessage : global::ProtoBuf.IExtensible
  {
    public C1433_RushBetReqMessage() {}
    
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
  
    private int _groupId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int groupId
    {
      get { return _groupId; }
      set { _groupId = value; }
    }
  
    /// <summary>
    /// A plain int with no range check here. A negative bet encodes as a ten-byte varint, and a
    /// zero bet is not written, so the receiver cannot tell an explicit zero from a missing bet.
    /// </summary>
    private int _bet = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bet
    {
      get { return _bet; }
      set { _bet = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1433_RushBetRespMessage")]
  public class C1433_RushBetRespMessage : global::ProtoBuf.IExtensible
  {
    public C1433_RushBetRespMessage() {}
    
    /// <summary>
    /// Status is field 1 in this reply but field 10 inside RushGroupItem. The two are separate wire
    /// fields even though both are named status.
    /// </summary>
    private int _status = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
  
    /// <summary>
    /// Free text returned alongside status. It defaults to the empty string, so an unset info reads
    /// back as "" rather than null.
    /// </summary>
    private string _info = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
  
    private int _activeId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int activeId
    {
      get { return _activeId; }
      set { _activeId = value; }
    }
  
    private int _batchId = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"batchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int batchId
    {
      get { return _batchId; }
      set { _batchId = value; }
    }
  
    private int _groupId = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int groupId
    {
      get { return _groupId; }
      set { _groupId = value; }
    }
  
    /// <summary>
    /// sumBet and curBet carry the same names as fields of RushGroupItem but use tags 6 and 7 here.
    /// The echoed activeId, batchId and groupId are the only link this code gives between a reply
    /// and a group entry.
    /// </summary>
    private int _sumBet = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sumBet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int sumBet
    {
      get { return _sumBet; }
      set { _sumBet = value; }
    }
  
    private int _curBet = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"curBet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int curBet
    {
      get { return _curBet; }
      set { _curBet = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

#endregion
}
