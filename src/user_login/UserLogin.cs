/*
 * Defines protobuf-net message contracts for the user_login namespace: a large login response,
 * logout request and response, guide request and response, a guide-close response and a step
 * request. Each class is a plain data holder whose properties map to numbered wire fields through
 * the ProtoContract and ProtoMember attributes. A protobuf-net serializer reads those attributes
 * to turn an instance into bytes and back; the classes themselves hold no logic and check no
 * values. Scalars start at their type default, strings at string.Empty, and repeated fields at an
 * empty list that deserialization fills. Each class also keeps an extension object, so tags it
 * does not declare survive a read-and-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace user_login {
  [Serializable, ProtoContract(Name=@"C0101_UserLoginRespMessage")]
  public partial class C0101_UserLoginRespMessage : IExtensible
  {
    /// <summary>
    /// The public parameterless constructor lets the serializer create an instance before it
    /// assigns decoded fields. Field initializers run here, so on a fresh object no string or list
    /// property returns null.
    /// </summary>
    public C0101_UserLoginRespMessage() {}
    
    private int _type;
    /// <summary>
    /// The tag number identifies the field on the wire, not the property name or its position, so
    /// renumbering tag 1 would make old and new peers read each other's values into the wrong
    /// properties. TwosComplement writes the int as a plain varint: 5 takes one byte, while -1 is
    /// sign-extended to ten bytes. Because DefaultValue is 0, a type of 0 is left out of the
    /// output, and a reader that finds no tag 1 keeps 0, so "sent as 0" and "not sent" look the
    /// same.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Starting at string.Empty keeps the getter from returning null when tag 2 is absent. With
    /// DefaultValue("") an empty info is not written at all. The setter does not reject null.
    /// </summary>
    private string _info = string.Empty;
    /// <summary>
    /// DataFormat.Default for a string means a length-prefixed UTF-8 field: the key for tag 2 is (2
    /// &lt;&lt; 3) | 2 = 18, followed by the byte length and then the bytes.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    private int _protoVersion;
    [ProtoMember(3, IsRequired = false, Name=@"protoVersion", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int protoVersion
    {
      get { return _protoVersion; }
      set { _protoVersion = value; }
    }
    private int _roleId;
    [ProtoMember(4, IsRequired = false, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    private string _roleName = string.Empty;
    [ProtoMember(5, IsRequired = false, Name=@"roleName", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string roleName
    {
      get { return _roleName; }
      set { _roleName = value; }
    }
    /// <summary>
    /// The list is readonly and has no setter, so the serializer appends decoded items to this same
    /// instance, and callers fill it with Add instead of assigning. Each element is written as its
    /// own length-delimited tag-6 entry in list order. An empty list writes nothing. The layout of
    /// each element is set by common.AttriTypeValueItem.
    /// </summary>
    private readonly List<common.AttriTypeValueItem> _attriList = new List<common.AttriTypeValueItem>();
    [ProtoMember(6, IsRequired = false, Name=@"attriList", DataFormat = DataFormat.Default)]
    public List<common.AttriTypeValueItem> attriList
    {
      get { return _attriList; }
    }
  
    private int _heartBeatTime;
    [ProtoMember(7, IsRequired = false, Name=@"heartBeatTime", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int heartBeatTime
    {
      get { return _heartBeatTime; }
      set { _heartBeatTime = value; }
    }
    /// <summary>
    /// A long is carried as an int64 varint, so it holds values beyond the int range of the other
    /// fields. For example, 2^35 needs 36 significant bits and so takes 6 bytes at 7 bits per byte.
    /// Negative values take ten bytes.
    /// </summary>
    private long _serverTime;
    [ProtoMember(8, IsRequired = false, Name=@"serverTime", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long serverTime
    {
      get { return _serverTime; }
      set { _serverTime = value; }
    }
    private int _icon;
    [ProtoMember(9, IsRequired = false, Name=@"icon", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private int _frame;
    [ProtoMember(10, IsRequired = false, Name=@"frame", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int frame
    {
      get { return _frame; }
      set { _frame = value; }
    }
    private int _sound;
    [ProtoMember(11, IsRequired = false, Name=@"sound", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int sound
    {
      get { return _sound; }
      set { _sound = value; }
    }
    private int _curGoldhandNum;
    /// <summary>
    /// Worked key example: tag 12 with varint wire type gives (12 &lt;&lt; 3) | 0 = 96, which fits
    /// in one byte. From tag 16 upward, every key exceeds 127 and needs two bytes.
    /// </summary>
    [ProtoMember(12, IsRequired = false, Name=@"curGoldhandNum", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int curGoldhandNum
    {
      get { return _curGoldhandNum; }
      set { _curGoldhandNum = value; }
    }
    private long _skillPointRenewTime;
    [ProtoMember(13, IsRequired = false, Name=@"skillPointRenewTime", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long skillPointRenewTime
    {
      get { return _skillPointRenewTime; }
      set { _skillPointRenewTime = value; }
    }
    private int _modifyNameGoldMoney;
    [ProtoMember(14, IsRequired = false, Name=@"modifyNameGoldMoney", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int modifyNameGoldMoney
    {
      get { return _modifyNameGoldMoney; }
      set { _modifyNameGoldMoney = value; }
    }
    private int _curPowerBuyNum;
    [ProtoMember(15, IsRequired = false, Name=@"curPowerBuyNum", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int curPowerBuyNum
    {
      get { return _curPowerBuyNum; }
      set { _curPowerBuyNum = value; }
    }
    private string _guildInfo = string.Empty;
    /// <summary>
    /// The key for tag 16 with length-delimited type is (16 &lt;&lt; 3) | 2 = 130. That is over
    /// 127, so it is encoded as the two bytes 0x82 0x01 before the length and text.
    /// </summary>
    [ProtoMember(16, IsRequired = false, Name=@"guildInfo", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string guildInfo
    {
      get { return _guildInfo; }
      set { _guildInfo = value; }
    }
    private int _nextPowerDate;
    [ProtoMember(17, IsRequired = false, Name=@"nextPowerDate", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int nextPowerDate
    {
      get { return _nextPowerDate; }
      set { _nextPowerDate = value; }
    }
    private int _curSkillBuyNum;
    [ProtoMember(18, IsRequired = false, Name=@"curSkillBuyNum", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int curSkillBuyNum
    {
      get { return _curSkillBuyNum; }
      set { _curSkillBuyNum = value; }
    }
    private int _vipLevel;
    [ProtoMember(19, IsRequired = false, Name=@"vipLevel", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    private string _guildId = string.Empty;
    /// <summary>
    /// Here guildId is a string at tag 20, while C0103_RoleGuideReqMessage declares guildId as an
    /// int. Each contract is read on its own, so moving a value between the two needs an explicit
    /// conversion.
    /// </summary>
    [ProtoMember(20, IsRequired = false, Name=@"guildId", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string guildId
    {
      get { return _guildId; }
      set { _guildId = value; }
    }
    private string _clientDataUrl = string.Empty;
    /// <summary>
    /// This single string at tag 21 and clientDataUrlList at tag 34 are separate fields. Filling
    /// one does not fill the other.
    /// </summary>
    [ProtoMember(21, IsRequired = false, Name=@"clientDataUrl", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string clientDataUrl
    {
      get { return _clientDataUrl; }
      set { _clientDataUrl = value; }
    }
    private int _clientDataVersion;
    [ProtoMember(22, IsRequired = false, Name=@"clientDataVersion", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int clientDataVersion
    {
      get { return _clientDataVersion; }
      set { _clientDataVersion = value; }
    }
    private string _sockConnInfo = string.Empty;
    [ProtoMember(23, IsRequired = false, Name=@"sockConnInfo", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string sockConnInfo
    {
      get { return _sockConnInfo; }
      set { _sockConnInfo = value; }
    }
    private int _guildLevel;
    [ProtoMember(24, IsRequired = false, Name=@"guildLevel", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int guildLevel
    {
      get { return _guildLevel; }
      set { _guildLevel = value; }
    }
    private int _curSeason;
    [ProtoMember(25, IsRequired = false, Name=@"curSeason", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int curSeason
    {
      get { return _curSeason; }
      set { _curSeason = value; }
    }
    private int _pvp1v1Score;
    [ProtoMember(26, IsRequired = false, Name=@"pvp1v1Score", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int pvp1v1Score
    {
      get { return _pvp1v1Score; }
      set { _pvp1v1Score = value; }
    }
    private int _arenaDareCd;
    [ProtoMember(27, IsRequired = false, Name=@"arenaDareCd", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int arenaDareCd
    {
      get { return _arenaDareCd; }
      set { _arenaDareCd = value; }
    }
    private int _tigerMachineCd;
    [ProtoMember(28, IsRequired = false, Name=@"tigerMachineCd", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int tigerMachineCd
    {
      get { return _tigerMachineCd; }
      set { _tigerMachineCd = value; }
    }
    private int _tigerMachineRemainNum;
    [ProtoMember(29, IsRequired = false, Name=@"tigerMachineRemainNum", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int tigerMachineRemainNum
    {
      get { return _tigerMachineRemainNum; }
      set { _tigerMachineRemainNum = value; }
    }
    private int _mapOneGridMoveSec;
    [ProtoMember(30, IsRequired = false, Name=@"mapOneGridMoveSec", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int mapOneGridMoveSec
    {
      get { return _mapOneGridMoveSec; }
      set { _mapOneGridMoveSec = value; }
    }
    private int _serverOpenedDays;
    [ProtoMember(31, IsRequired = false, Name=@"serverOpenedDays", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int serverOpenedDays
    {
      get { return _serverOpenedDays; }
      set { _serverOpenedDays = value; }
    }
    private int _roleLevelMax;
    [ProtoMember(32, IsRequired = false, Name=@"roleLevelMax", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int roleLevelMax
    {
      get { return _roleLevelMax; }
      set { _roleLevelMax = value; }
    }
    private int _dailyShowLvLimit;
    [ProtoMember(33, IsRequired = false, Name=@"dailyShowLvLimit", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int dailyShowLvLimit
    {
      get { return _dailyShowLvLimit; }
      set { _dailyShowLvLimit = value; }
    }
    /// <summary>
    /// This is a repeated string with no setter: decoding appends, and each entry goes out under
    /// its own tag-34 key, (34 &lt;&lt; 3) | 2 = 274, which takes two bytes. Order and duplicates
    /// are kept as given, and empty strings in the list are still written as entries.
    /// </summary>
    private readonly List<string> _clientDataUrlList = new List<string>();
    [ProtoMember(34, IsRequired = false, Name=@"clientDataUrlList", DataFormat = DataFormat.Default)]
    public List<string> clientDataUrlList
    {
      get { return _clientDataUrlList; }
    }
  
    private int _step;
    /// <summary>
    /// The step field also appears at tag 2 of C0103_RoleGuideReqMessage and tag 1 of
    /// C0106_RoleStepReqMessage. Tags are numbered per contract, so the same name does not share a
    /// tag.
    /// </summary>
    [ProtoMember(35, IsRequired = false, Name=@"step", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int step
    {
      get { return _step; }
      set { _step = value; }
    }
    private int _timeZone;
    [ProtoMember(36, IsRequired = false, Name=@"timeZone", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int timeZone
    {
      get { return _timeZone; }
      set { _timeZone = value; }
    }
    /// <summary>
    /// This is an int64 varint like serverTime. A value of 0 is omitted because of DefaultValue, so
    /// a receiver cannot tell 0 apart from an absent field.
    /// </summary>
    private long _createTime;
    [ProtoMember(37, IsRequired = false, Name=@"createTime", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long createTime
    {
      get { return _createTime; }
      set { _createTime = value; }
    }
    private int _createRole;
    [ProtoMember(38, IsRequired = false, Name=@"createRole", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int createRole
    {
      get { return _createRole; }
      set { _createRole = value; }
    }
    /// <summary>
    /// Holds fields read from the stream whose tags this class does not declare, so they can be
    /// written back out. It stays null until something asks for it with createIfMissing set.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference. With
    /// createIfMissing false it returns the current object, which may be null; with true it creates
    /// and stores one first.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"C0102_UserLogoutReqMessage")]
  public partial class C0102_UserLogoutReqMessage : IExtensible
  {
    /// <summary>
    /// The class declares no fields, so an instance with no extension data serializes to zero
    /// bytes. Its body alone therefore cannot tell it apart from other empty messages such as
    /// C0103_RoleGuideRespMessage.
    /// </summary>
    public C0102_UserLogoutReqMessage() {}
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"C0102_UserLogoutRespMessage")]
  public partial class C0102_UserLogoutRespMessage : IExtensible
  {
    public C0102_UserLogoutRespMessage() {}
    
    /// <summary>
    /// This is the logout response's only declared field. At 0 it is omitted, so a message with
    /// type 0 has an empty body.
    /// </summary>
    private int _type;
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"C0103_RoleGuideReqMessage")]
  public partial class C0103_RoleGuideReqMessage : IExtensible
  {
    public C0103_RoleGuideReqMessage() {}
    
    /// <summary>
    /// Here guildId is a varint int at tag 1, unlike the string guildId of the login response.
    /// </summary>
    private int _guildId;
    [ProtoMember(1, IsRequired = false, Name=@"guildId", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int guildId
    {
      get { return _guildId; }
      set { _guildId = value; }
    }
    private int _step;
    [ProtoMember(2, IsRequired = false, Name=@"step", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int step
    {
      get { return _step; }
      set { _step = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"C0103_RoleGuideRespMessage")]
  public partial class C0103_RoleGuideRespMessage : IExtensible
  {
    /// <summary>
    /// This is another field-less contract; only the ProtoContract name and the type the caller
    /// chooses distinguish it from other empty messages.
    /// </summary>
    public C0103_RoleGuideRespMessage() {}
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"C0104_RoleGuildCloseRespMessage")]
  public partial class C0104_RoleGuildCloseRespMessage : IExtensible
  {
    /// <summary>
    /// This message has no declared fields, so its encoded body is empty unless unknown tags were
    /// kept in its extension object.
    /// </summary>
    public C0104_RoleGuildCloseRespMessage() {}
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"C0106_RoleStepReqMessage")]
  public partial class C0106_RoleStepReqMessage : IExtensible
  {
    public C0106_RoleStepReqMessage() {}
    
    /// <summary>
    /// Step is the only declared field. A step of 0 is omitted and reads back as 0.
    /// </summary>
    private int _step;
    [ProtoMember(1, IsRequired = false, Name=@"step", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int step
    {
      get { return _step; }
      set { _step = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
