/*
 * Contains no fields and encodes to zero bytes, so only the message type signals the list request.
 * Unknown tags are kept for round trips.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace social
{
    [ProtoContract(Name=@"C0235_SocialFriendSimpleListReqMessage")]
    [global::System.Serializable]
    public partial class C0235_SocialFriendSimpleListReqMessage : IExtensible
    {
        public C0235_SocialFriendSimpleListReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
