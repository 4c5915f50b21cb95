/*
 * Holds one int, skillId, at tag 1. C1405_WarGulchUseSkillRespMessage has a skillId of its own at
 * tag 3, and nothing in either class links the two values.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace wargulch
{
    [ProtoContract(Name=@"C1405_WarGulchUseSkillReqMessage")]
    [global::System.Serializable]
    public partial class C1405_WarGulchUseSkillReqMessage : IExtensible
    {
        public C1405_WarGulchUseSkillReqMessage() {}

        /// <summary>
        /// A skillId of 0 is not written, so it reads back as 0 just like a missing one.
        /// </summary>
        private int _skillId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skillId
        {
            get { return _skillId; }
            set { _skillId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
