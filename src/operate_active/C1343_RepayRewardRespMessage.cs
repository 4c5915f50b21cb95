/*
 * Protobuf-net response pairing an info string at field 1 with an integer named resutl at field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"C1343_RepayRewardRespMessage")]
    [global::System.Serializable]
    public partial class C1343_RepayRewardRespMessage : IExtensible
    {
        public C1343_RepayRewardRespMessage() {}

        private string _info = "";

        /// <summary>
        /// Starts as an empty string; an absent or empty info reads back as "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private int _resutl = default(int);

        /// <summary>
        /// The binary wire carries only field number 2, not the name, so renaming the property
        /// leaves the encoding unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"resutl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int resutl
        {
            get { return _resutl; }
            set { _resutl = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
