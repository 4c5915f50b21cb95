/*
 * Has no fields and encodes to zero bytes, so the message type by itself makes up the request.
 * Unknown tags are kept for re-writing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace social
{
    [ProtoContract(Name=@"C0220_SocialPanelReqMessage")]
    [global::System.Serializable]
    public partial class C0220_SocialPanelReqMessage : IExtensible
    {
        public C0220_SocialPanelReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
