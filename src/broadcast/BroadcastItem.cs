/*
 * One scheduled broadcast entry, on protobuf-net tags 1 to 9: an id, start and end stamps as
 * longs, an interval, the text, and start and end hour and minute fields. Instances arrive in
 * C0460_BroadcastListRespMessage.broadcastList. Nothing here checks that start comes before end or
 * that the hour and minute values fall in any range.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace broadcast
{
  [Serializable, ProtoContract(Name=@"BroadcastItem")]
  public class BroadcastItem : IExtensible
  {
    /// <summary>
    /// Only this field uses ZigZag, so a negative id such as -1 encodes as the single byte 1, where
    /// the other ints here would take ten bytes. The other side must declare tag 1 as sint32.
    /// </summary>
    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.ZigZag)]
    [DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// A 64-bit TwosComplement varint. This code sets no units for startOn or endOn, and 0 is
    /// omitted as the default.
    /// </summary>
    private long _startOn;
    [ProtoMember(2, IsRequired = false, Name=@"startOn", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long startOn
    {
      get { return _startOn; }
      set { _startOn = value; }
    }
    private long _endOn = default(long);
    [ProtoMember(3, IsRequired = false, Name=@"endOn", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long endOn
    {
      get { return _endOn; }
      set { _endOn = value; }
    }
    /// <summary>
    /// interval is a plain int with no unit fixed here. A value of 0 is not sent.
    /// </summary>
    private int _interval;
    [ProtoMember(4, IsRequired = false, Name=@"interval", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int interval
    {
      get { return _interval; }
      set { _interval = value; }
    }
    private string _broadcastInfo = string.Empty;
    [ProtoMember(5, IsRequired = false, Name=@"broadcastInfo", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string broadcastInfo
    {
      get { return _broadcastInfo; }
      set { _broadcastInfo = value; }
    }
    private int _startHour = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(6, IsRequired = false, Name=@"startHour", DataFormat = DataFormat.TwosComplement)]
    public int startHour
    {
      get { return _startHour; }
      set { _startHour = value; }
    }
    private int _startMinute = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(7, IsRequired = false, Name=@"startMinute", DataFormat = DataFormat.TwosComplement)]
    public int startMinute
    {
      get { return _startMinute; }
      set { _startMinute = value; }
    }
    private int _endHour = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(8, IsRequired = false, Name=@"endHour", DataFormat = DataFormat.TwosComplement)]
    public int endHour
    {
      get { return _endHour; }
      set { _endHour = value; }
    }
    private int _endMinute = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(9, IsRequired = false, Name=@"endMinute", DataFormat = DataFormat.TwosComplement)]
    public int endMinute
    {
      get { return _endMinute; }
      set { _endMinute = value; }
    }
    /// <summary>
    /// Keeps unknown tags so re-serializing an entry does not drop them.
    /// </summary>
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
