/*
 * Defines a protobuf-net request naming a target role and a hero, as two varint fields under tags
 * 1 and 2.
 */
using System;
using ProtoBuf;

namespace herotrain
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1904_HeroTrainHelpReqMessage")]
    public class C1904_HeroTrainHelpReqMessage : IExtensible
  {
    private int _targetRoleId;
    private int _heroId;
    private IExtension extensionObject;

    public C1904_HeroTrainHelpReqMessage()
    {
    }

    /// <summary>
    /// Defaults to 0 and is omitted when 0, so a receiver reads an unset target as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="targetRoleId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int targetRoleId
    {
      get { return this._targetRoleId; }
      set { this._targetRoleId = value; }
    }

    /// <summary>
    /// Encoded independently of targetRoleId. Either field can be sent without the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="heroId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int heroId
    {
      get { return this._heroId; }
      set { this._heroId = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
