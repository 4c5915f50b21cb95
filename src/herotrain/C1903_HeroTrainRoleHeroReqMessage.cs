/*
 * Defines a one-field protobuf-net request carrying roleId under tag 1. When roleId is 0 and there
 * is no extension data, the message encodes to zero bytes, because the default value is omitted.
 */
using System;
using ProtoBuf;

namespace herotrain
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1903_HeroTrainRoleHeroReqMessage")]
    public class C1903_HeroTrainRoleHeroReqMessage : IExtensible
  {
    private int _roleId;
    private IExtension extensionObject;

    public C1903_HeroTrainRoleHeroReqMessage()
    {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="roleId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int roleId
    {
      get { return this._roleId; }
      set { this._roleId = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
