/*
 * Defines the 1432 request contract, carrying activeId as field 1 and batchId as field 2, both int
 * varints defaulting to zero. Because zero is the declared default, a request that leaves either
 * id at zero sends no bytes for that field, and the receiver reads it back as zero.
 */
using System;

namespace operate_active
{
	#region 1432 详情信息
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1432_RushDetailReqMessage")]
  public class C1432_RushDetailReqMessage : global::ProtoBuf.IExtensible
  {
    public C1432_RushDetailReqMessage() {}
    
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
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

#endregion
}
