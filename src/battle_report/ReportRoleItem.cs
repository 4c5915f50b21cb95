/*
 * One side of a battle report: role id, name, rank, level, guild name and a repeated list of
 * ReportHeroItem, on protobuf-net tags 1 to 6. It is used as role1 or role2 of ReportInfoItem.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace battle_report
{
  [Serializable, ProtoContract(Name=@"ReportRoleItem")]
  public class ReportRoleItem : IExtensible
  {
    private int _roleId = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    /// <summary>
    /// The string fields start as empty, matching DefaultValue, so empty names are skipped on write
    /// and read back as empty, not null.
    /// </summary>
    private string _roleName = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string roleName
    {
      get { return _roleName; }
      set { _roleName = value; }
    }
    private int _rank = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
  
    /// <summary>
    /// Tag 4 follows rank. The tag numbers, not the order of declaration, fix the wire layout.
    /// </summary>
    private int _roleLevel = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"roleLevel", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int roleLevel
    {
      get { return _roleLevel; }
      set { _roleLevel = value; }
    }
  
  
    private string _guildName = string.Empty;
    [ProtoMember(5, IsRequired = false, Name=@"guildName", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string guildName
    {
      get { return _guildName; }
      set { _guildName = value; }
    }
    /// <summary>
    /// Get-only list filled in place on read. Each hero is a nested ReportHeroItem message under
    /// tag 6.
    /// </summary>
    private readonly List<ReportHeroItem> _heroList = new List<ReportHeroItem>();
    [ProtoMember(6, Name=@"heroList", DataFormat = DataFormat.Default)]
    public List<ReportHeroItem> heroList
    {
      get { return _heroList; }
    }
  
    /// <summary>
    /// Stores fields with undeclared tags so a read-then-write round trip keeps them.
    /// </summary>
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
