/*
 * Defines the 1448 reply contract: an activeId, a repeated rewardList of OperateRankRewardItem
 * under field 2, and a desc string under field 3. The element type is declared elsewhere in the
 * namespace. Each list entry is written as its own field 2 record, in list order, and desc
 * defaults to "" rather than null.
 */
using System;
using System.Collections.Generic;

namespace operate_active
{
	#region 1448 领取目标奖励
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1448_OperateTargetRewardRespMessage")]
  public class C1448_OperateTargetRewardRespMessage : global::ProtoBuf.IExtensible
  {
    public C1448_OperateTargetRewardRespMessage() {}
    
    private int _activeId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int activeId
    {
      get { return _activeId; }
      set { _activeId = value; }
    }
    /// <summary>
    /// Read-only and allocated up front, so callers add to it rather than assign it. It is empty,
    /// not null, when the reply lists no rewards.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OperateRankRewardItem> _rewardList = new global::System.Collections.Generic.List<OperateRankRewardItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OperateRankRewardItem> rewardList
    {
      get { return _rewardList; }
    }
  
    private string _desc = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

#endregion
}
