/*
 * Holds two ints, roleId at tag 1 and skillId at tag 2, each encoded as a varint and left off when
 * 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace wargulch
{
    [ProtoContract(Name=@"C1407_WarGulchUseSkillNoticeRespMessage")]
    [global::System.Serializable]
    public partial class C1407_WarGulchUseSkillNoticeRespMessage : IExtensible
    {
        public C1407_WarGulchUseSkillNoticeRespMessage() {}

        /// <summary>
        /// A roleId of 0 is not sent, so a reader cannot tell a role id of 0 from a missing one.
        /// </summary>
        private int _roleId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// Tag 2 here, unlike tag 1 in C1405_WarGulchUseSkillReqMessage and tag 3 in
        /// C1405_WarGulchUseSkillRespMessage.
        /// </summary>
        private int _skillId = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
