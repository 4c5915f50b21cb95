/*
 * Has no fields, so an encoded instance is empty and the message type alone carries the request.
 * Unknown tags are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace sign
{
    [ProtoContract(Name=@"C0121_SignAwardReqMessage")]
    [global::System.Serializable]
    public partial class C0121_SignAwardReqMessage : IExtensible
    {
        public C0121_SignAwardReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
