/*
 * One battle report entry: a video id, two ReportRoleItem sides, the winning role id and a view
 * count. protobuf-net serializes it under tags 1 to 5, and it is listed in
 * C1850_ReportListRespMessage.reportList.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battle_report
{
  [Serializable, ProtoContract(Name=@"ReportInfoItem")]
  public class ReportInfoItem : IExtensible
  {
    /// <summary>
    /// A string field whose default is the empty string, so an empty videoId is not written.
    /// </summary>
    private string _videoId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"videoId", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string videoId
    {
      get { return _videoId; }
      set { _videoId = value; }
    }
    /// <summary>
    /// role1 and role2 default to null and are written as nested messages only when set. Either may
    /// be null after a read.
    /// </summary>
    private ReportRoleItem _role1 = default(ReportRoleItem);
    [ProtoMember(2, IsRequired = false, Name=@"role1", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ReportRoleItem role1
    {
      get { return _role1; }
      set { _role1 = value; }
    }
    private ReportRoleItem _role2 = default(ReportRoleItem);
    [ProtoMember(3, IsRequired = false, Name=@"role2", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ReportRoleItem role2
    {
      get { return _role2; }
      set { _role2 = value; }
    }
    /// <summary>
    /// An int role id rather than a side index; nothing here ties it to role1 or role2.
    /// </summary>
    private int _winRoleId = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"winRoleId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int winRoleId
    {
      get { return _winRoleId; }
      set { _winRoleId = value; }
    }
    private int _viewNum = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"viewNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int viewNum
    {
      get { return _viewNum; }
      set { _viewNum = value; }
    }
  
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
