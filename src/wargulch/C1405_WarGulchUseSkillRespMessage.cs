/*
 * Holds result, info and skillId under tags 1 to 3. The result and info pair sits at the same tags
 * with the same types as in the other classes here that carry them, with skillId at tag 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace wargulch
{
    [ProtoContract(Name=@"C1405_WarGulchUseSkillRespMessage")]
    [global::System.Serializable]
    public partial class C1405_WarGulchUseSkillRespMessage : IExtensible
    {
        public C1405_WarGulchUseSkillRespMessage() {}

        private int _result = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Empty-string initializer. The setter also accepts null, and the getter then returns
        /// null.
        /// </summary>
        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Its tag differs from the skillId of C1405_WarGulchUseSkillReqMessage, which uses tag 1.
        /// That does not affect decoding, since each class is read with its own tag table.
        /// </summary>
        private int _skillId = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
