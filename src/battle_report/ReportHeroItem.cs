/*
 * One hero entry in a report side's hero list: heroTid, star, quality and level as protobuf-net
 * int fields 1 to 4, nested under ReportRoleItem.heroList.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace battle_report
{
  [Serializable, ProtoContract(Name=@"ReportHeroItem")]
  public class ReportHeroItem : IExtensible
  {
    /// <summary>
    /// All four fields use TwosComplement with DefaultValue 0. A hero with every field at 0 has a
    /// zero-byte body, though the enclosing list still writes its tag and length.
    /// </summary>
    private int _heroTid = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"heroTid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int heroTid
    {
      get { return _heroTid; }
      set { _heroTid = value; }
    }
    private int _star = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"star", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int star
    {
      get { return _star; }
      set { _star = value; }
    }
    private int _quality = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"quality", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int quality
    {
      get { return _quality; }
      set { _quality = value; }
    }
    private int _level = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
  
    /// <summary>
    /// Holds unknown tags from the wire, so extra fields sent by the other side survive
    /// re-serialization.
    /// </summary>
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
