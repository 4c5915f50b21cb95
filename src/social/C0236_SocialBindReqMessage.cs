/*
 * Has no fields, so an encoded instance is empty and the message type alone carries the request.
 * Unknown tags are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace social
{
    [ProtoContract(Name=@"C0236_SocialBindReqMessage")]
    [global::System.Serializable]
    public partial class C0236_SocialBindReqMessage : IExtensible
    {
        public C0236_SocialBindReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
