/*
 * An empty contract with no fields of its own. Its encoding is zero bytes unless unknown fields
 * were captured in extensionObject on an earlier read and are written back.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_invite
{
    [ProtoContract(Name=@"C1876_PvpInviteConfReqMessage")]
    [global::System.Serializable]
    public partial class C1876_PvpInviteConfReqMessage : IExtensible
    {
        public C1876_PvpInviteConfReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
