/*
 * Has no fields, so the encoding is empty and the message type alone asks for the count. Unknown
 * tags are retained in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace social
{
    [ProtoContract(Name=@"C0234_SocialFriendNumReqMessage")]
    [global::System.Serializable]
    public partial class C0234_SocialFriendNumReqMessage : IExtensible
    {
        public C0234_SocialFriendNumReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
