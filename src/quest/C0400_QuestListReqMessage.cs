/*
 * A contract with no fields, whose instances encode to nothing beyond any unknown fields kept in
 * extensionObject from a previous read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace quest
{
    [ProtoContract(Name=@"C0400_QuestListReqMessage")]
    [global::System.Serializable]
    public partial class C0400_QuestListReqMessage : IExtensible
    {
        public C0400_QuestListReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
