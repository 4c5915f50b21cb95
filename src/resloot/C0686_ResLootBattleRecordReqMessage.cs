/*
 * Request message with no fields of its own; an empty payload decodes into it, and any unknown
 * tags are kept in extensionObject.
 */
using System;
using ProtoBuf;

namespace resloot
{
    [global::System.Serializable, ProtoContract(Name="C0686_ResLootBattleRecordReqMessage")]
    public class C0686_ResLootBattleRecordReqMessage : IExtensible
    {
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
