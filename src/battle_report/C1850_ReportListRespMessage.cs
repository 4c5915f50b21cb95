/*
 * Reply with the report list: a status code, info text and a repeated list of ReportInfoItem
 * entries on protobuf-net tag 3.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace battle_report
{
  [Serializable, ProtoContract(Name=@"C1850_ReportListRespMessage")]
  public class C1850_ReportListRespMessage : IExtensible
  {
    /// <summary>
    /// Named status where the other replies here use result. The tag number and encoding are the
    /// same as theirs.
    /// </summary>
    private int _status = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private string _info = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// Each ReportInfoItem is written as its own nested message. The get-only list is filled in
    /// place on read and is empty, never null, when no entries arrive.
    /// </summary>
    private readonly List<ReportInfoItem> _reportList = new List<ReportInfoItem>();
    [ProtoMember(3, Name=@"reportList", DataFormat = DataFormat.Default)]
    public List<ReportInfoItem> reportList
    {
      get { return _reportList; }
    }
  
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
