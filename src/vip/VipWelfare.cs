/*
 * Defines protobuf-net contracts for the vip namespace: a value response with a repeated int
 * reward list, a gift request and response keyed by level, and a welfare listing. VIPWelfareItem
 * is a nested message: C0802_VIPWelfareRespMessage writes each one as a length-delimited tag-1
 * entry, and each item carries its own level, attribute list and goods list. As with the other
 * contracts, absent fields read back as their defaults, lists fill by appending, and undeclared
 * tags are kept in each class's extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace vip {
  /// <summary>
  ///  8-1 渠道充值达标
  /// </summary>
  [Serializable, ProtoContract(Name=@"C0800_VipValueRespMessage")]
  public partial class C0800_VipValueRespMessage : IExtensible
  {
    public C0800_VipValueRespMessage() {}
    
    private int _vipLevel;
    [ProtoMember(1, IsRequired = false, Name=@"vipLevel", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    private int _chargeDiamond;
    [ProtoMember(2, IsRequired = false, Name=@"chargeDiamond", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int chargeDiamond
    {
      get { return _chargeDiamond; }
      set { _chargeDiamond = value; }
    }
    /// <summary>
    /// Packing is not turned on, so each int is written with its own tag-3 varint key. For example,
    /// the list [5, 7] encodes as 0x18 0x05 0x18 0x07, since (3 &lt;&lt; 3) | 0 = 24 = 0x18. The
    /// list has no setter, and decoding appends to this instance.
    /// </summary>
    private readonly List<int> _rewardList = new List<int>();
    [ProtoMember(3, IsRequired = false, Name=@"rewardList", DataFormat = DataFormat.TwosComplement)]
    public List<int> rewardList
    {
      get { return _rewardList; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  ///  8-2 VIP礼包购买
  /// </summary>
  [Serializable, ProtoContract(Name=@"C0801_VipGiftReqMessage")]
  public partial class C0801_VipGiftReqMessage : IExtensible
  {
    public C0801_VipGiftReqMessage() {}
    
    /// <summary>
    /// The level is the request's only field. A level of 0 is not written, so the receiver sees the
    /// same as a request with no level.
    /// </summary>
    private int _level;
    [ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"C0801_VipGiftRespMessage")]
  public partial class C0801_VipGiftRespMessage : IExtensible
  {
    public C0801_VipGiftRespMessage() {}
    
    /// <summary>
    /// Status is a plain int with no range check here. Its default 0 is omitted on the wire, like
    /// any other default.
    /// </summary>
    private int _status;
    [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private string _info = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    private int _level;
    [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"VIPWelfareItem")]
  public partial class VIPWelfareItem : IExtensible
  {
    public VIPWelfareItem() {}
    
    private int _level;
    [ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// The item's attribute and goods lists are independent repeated fields at tags 2 and 3, each
    /// appended to on decode.
    /// </summary>
    private readonly List<common.AttriTypeValueItem> _attrList = new List<common.AttriTypeValueItem>();
    [ProtoMember(2, IsRequired = false, Name=@"attrList", DataFormat = DataFormat.Default)]
    public List<common.AttriTypeValueItem> attrList
    {
      get { return _attrList; }
    }
  
    private readonly List<common.GoodsItem> _goodsList = new List<common.GoodsItem>();
    [ProtoMember(3, IsRequired = false, Name=@"goodsList", DataFormat = DataFormat.Default)]
    public List<common.GoodsItem> goodsList
    {
      get { return _goodsList; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"C0802_VIPWelfareReqMessage")]
  public partial class C0802_VIPWelfareReqMessage : IExtensible
  {
    /// <summary>
    /// With no declared fields, this request encodes to an empty body.
    /// </summary>
    public C0802_VIPWelfareReqMessage() {}
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"C0802_VIPWelfareRespMessage")]
  public partial class C0802_VIPWelfareRespMessage : IExtensible
  {
    public C0802_VIPWelfareRespMessage() {}
    
    /// <summary>
    /// Each VIPWelfareItem is written as key 0x0A, a length and the item's bytes. An item whose
    /// fields are all defaults still appears as the two bytes 0x0A 0x00, so the element count
    /// survives the round trip.
    /// </summary>
    private readonly List<VIPWelfareItem> _welfareList = new List<VIPWelfareItem>();
    [ProtoMember(1, IsRequired = false, Name=@"welfareList", DataFormat = DataFormat.Default)]
    public List<VIPWelfareItem> welfareList
    {
      get { return _welfareList; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
