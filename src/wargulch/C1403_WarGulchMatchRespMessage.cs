/*
 * Holds one int, lackRoleNum, at tag 1, encoded as a varint and left off when 0. A message with
 * lackRoleNum 0 serializes to an empty body and decodes back to 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace wargulch
{
    [ProtoContract(Name=@"C1403_WarGulchMatchRespMessage")]
    [global::System.Serializable]
    public partial class C1403_WarGulchMatchRespMessage : IExtensible
    {
        public C1403_WarGulchMatchRespMessage() {}

        private int _lackRoleNum = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lackRoleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int lackRoleNum
        {
            get { return _lackRoleNum; }
            set { _lackRoleNum = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
