/*
 * Defines the 1435 request contract, naming one exchange entry by exchangeId under an activeId,
 * both int varints defaulting to zero. The exchangeId is field 2 here but field 1 in
 * RushExchangeItem, so the value must be copied by property. An id of zero is not written at all.
 */
using System;

namespace operate_active
{
	#region 1434 冲战商店兑换
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1435_RushExchangeReqMessage")]
  public class C1435_RushExchangeReqMessage : global::ProtoBuf.IExtensible
  {
    public C1435_RushExchangeReqMessage() {}
    
    private int _activeId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int activeId
    {
      get { return _activeId; }
      set { _activeId = value; }
    }
  
    private int _exchangeId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exchangeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int exchangeId
    {
      get { return _exchangeId; }
      set { _exchangeId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

#endregion
}
