/*
 * Defines a protobuf-net message with no fields of its own, so its encoded form is empty unless
 * unknown fields were captured.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace wargulch
{
    [ProtoContract(Name=@"C1400_WarGulchPanelReqMessage")]
    [global::System.Serializable]
    public partial class C1400_WarGulchPanelReqMessage : IExtensible
    {
        public C1400_WarGulchPanelReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
