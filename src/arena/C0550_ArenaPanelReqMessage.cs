/*
 * Requests the arena panel. Having no fields, it serializes to an empty message, and any unknown
 * fields read into it stay in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0550_ArenaPanelReqMessage")]
    [global::System.Serializable]
    public partial class C0550_ArenaPanelReqMessage : IExtensible
    {
        public C0550_ArenaPanelReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
