/*
 * Carries a single optional int, roleId, at tag 1 as a varint. A roleId of 0 is not serialized, so
 * the message is zero bytes long unless unknown fields were kept from an earlier read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace scene
{
    [ProtoContract(Name=@"C1357_SceneRoleLeaveRespMessage")]
    [global::System.Serializable]
    public partial class C1357_SceneRoleLeaveRespMessage : IExtensible
    {
        public C1357_SceneRoleLeaveRespMessage() {}

        private int _roleId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
