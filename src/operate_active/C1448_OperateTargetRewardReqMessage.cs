/*
 * Defines the 1448 request contract, whose only payload is activeId as field 1. The short
 * DefaultValue form names the same DefaultValueAttribute the other contracts use, so an activeId
 * of zero is likewise left off the wire and reads back as zero.
 */
using System;

namespace operate_active
{
	#region 1448 领取目标奖励
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1448_OperateTargetRewardReqMessage")]
  public class C1448_OperateTargetRewardReqMessage : global::ProtoBuf.IExtensible
  {
    public C1448_OperateTargetRewardReqMessage() {}
    
    private int _activeId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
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
