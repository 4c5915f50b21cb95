/*
 * Defines a protobuf-net message with no fields of its own, so its payload is empty apart from any
 * captured unknown fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace team_copy
{
    [ProtoContract(Name=@"C1950_TeamCopyListReqMessage")]
    [global::System.Serializable]
    public partial class C1950_TeamCopyListReqMessage : IExtensible
    {
        public C1950_TeamCopyListReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
