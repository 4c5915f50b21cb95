/*
 * Request for a battle report list, carrying one int type value as protobuf-net field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battle_report
{
  [Serializable, ProtoContract(Name=@"C1850_ReportListReqMessage")]
  public class C1850_ReportListReqMessage : IExtensible
  {
    /// <summary>
    /// A type of 0 matches DefaultValue and is omitted, so it arrives as an absent field.
    /// </summary>
    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
