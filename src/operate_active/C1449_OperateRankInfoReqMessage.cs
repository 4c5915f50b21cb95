/*
 * Defines the 1449 request contract C1449_OperateRankInfoReqMessage, which sends just an activeId.
 * It also defines OperateRankInfoItem, the row type that C1449_OperateRankInfoRespMessage returns
 * in its rankList. Each row carries a rank, a name, a level, a value and a roleId, all optional
 * fields with zero or empty defaults, so an unset field and its default cannot be told apart after
 * a round trip.
 */
using System;

namespace operate_active
{
	#region 1449 目标达成排行榜
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OperateRankInfoItem")]
  public class OperateRankInfoItem : global::ProtoBuf.IExtensible
  {
    public OperateRankInfoItem() {}
    
    /// <summary>
    /// Rank is carried as sent, not derived from the row's position in rankList. A rank of 0 is
    /// left off the wire, so it reads the same as an unset rank.
    /// </summary>
    private int _rank = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
  
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
  
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
  
    /// <summary>
    /// The property is named value. Inside its setter, value is therefore the contextual keyword
    /// for the incoming argument, and the line assigns that argument to _value; renaming the
    /// property would not change that line's meaning.
    /// </summary>
    private int _value = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }
  
    /// <summary>
    /// Carried as an int varint, so ids outside int range cannot travel in this field, and a roleId
    /// of 0 is not written.
    /// </summary>
    private int _roleId = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1449_OperateRankInfoReqMessage")]
  public class C1449_OperateRankInfoReqMessage : global::ProtoBuf.IExtensible
  {
    public C1449_OperateRankInfoReqMessage() {}
    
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

#endregion
}
