/*
 * Declares no fields, so an instance encodes to zero bytes unless its extension object holds
 * unknown tags.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace wargulch
{
    [ProtoContract(Name=@"C1406_WarGulchSceneEnterAfterPkReqMessage")]
    [global::System.Serializable]
    public partial class C1406_WarGulchSceneEnterAfterPkReqMessage : IExtensible
    {
        public C1406_WarGulchSceneEnterAfterPkReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
