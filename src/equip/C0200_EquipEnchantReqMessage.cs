/*
 * A protobuf-net contract with no fields of its own. It encodes to zero bytes, and any
 * unrecognized fields read in are kept for re-serialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace equip
{
    [ProtoContract(Name=@"C0200_EquipEnchantReqMessage")]
    [global::System.Serializable]
    public partial class C0200_EquipEnchantReqMessage : IExtensible
    {
        public C0200_EquipEnchantReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
