/*
 * Holds one protobuf-net message with seven optional fields: a status code and info text, then
 * hero, position, quality and two strength values, each a private field behind a plain get/set
 * property. The serializer reads and writes the properties by their tag numbers 1 to 7. Any tag it
 * does not recognise is kept in the extension store, so it survives a re-serialize. Nothing here
 * validates or transforms a value, so what is set is what is sent.
 */
using System;
namespace equip
{
  [global::ProtoBuf.ProtoContract(Name=@"C0205_EquipQualityRespMessage")]
  [global::System.Serializable]
  public class C0205_EquipQualityRespMessage : global::ProtoBuf.IExtensible
  {
    
    private int _status;
    /// <summary>
    /// Starts as empty rather than null, so an unset info matches the DefaultValue("") declared
    /// below and is not written to the wire.
    /// </summary>
    private string _info = string.Empty;
    private int _heroId;
    private int _position;
    private int _quality;
    private int _strengthLevel;
    private int _strengthExp;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Fields are identified in the binary encoding by their tag numbers, not by property names, so
    /// changing a number breaks compatibility with the peer. TwosComplement is a plain varint, so a
    /// negative value costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int position
    {
      get { return _position; }
      set { _position = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quality
    {
      get { return _quality; }
      set { _quality = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strengthLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int strengthLevel
    {
      get { return _strengthLevel; }
      set { _strengthLevel = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strengthExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int strengthExp
    {
      get { return _strengthExp; }
      set { _strengthExp = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
