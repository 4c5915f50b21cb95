/*
 * Defines the 1449 reply contract: activeId plus rankList, a repeated field 2 of
 * OperateRankInfoItem rows declared with the 1449 request. Rows keep the order they were added in,
 * and each row carries its own rank. An empty rankList sends no field 2, so the receiver gets an
 * empty list rather than null.
 */
using System;
using System.Collections.Generic;

namespace operate_active
{
	#region 1449 目标达成排行榜
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1449_OperateRankInfoRespMessage")]
  public class C1449_OperateRankInfoRespMessage : global::ProtoBuf.IExtensible
  {
    public C1449_OperateRankInfoRespMessage() {}
    
    private int _activeId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int activeId
    {
      get { return _activeId; }
      set { _activeId = value; }
    }
    private readonly global::System.Collections.Generic.List<OperateRankInfoItem> _rankList = new global::System.Collections.Generic.List<OperateRankInfoItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OperateRankInfoItem> rankList
    {
      get { return _rankList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

#endregion
}
