/*
 * Declares a protobuf-net contract with an int result (field 1), a string info (field 2) and two
 * int amounts, guardGameMoney (field 3) and hireGameMoney (field 4). All four are left out while
 * at their defaults, so an instance holding only zeros and an empty info serializes to zero bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0923_GuildMercenaryAwardRespMessage")]
    [global::System.Serializable]
    public partial class C0923_GuildMercenaryAwardRespMessage : IExtensible
    {
        public C0923_GuildMercenaryAwardRespMessage() {}

        private int _result = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Varint field 3 with key 0x18, so 150 encodes as 0x18 0x96 0x01.
        /// </summary>
        private int _guardGameMoney = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guardGameMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int guardGameMoney
        {
            get { return _guardGameMoney; }
            set { _guardGameMoney = value; }
        }

        /// <summary>
        /// Field 4 with key 0x20. A negative amount is sign-extended and takes ten bytes plus the
        /// key, since TwosComplement does not use zigzag encoding.
        /// </summary>
        private int _hireGameMoney = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hireGameMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hireGameMoney
        {
            get { return _hireGameMoney; }
            set { _hireGameMoney = value; }
        }

        /// <summary>
        /// Holds fields this contract does not declare, and stays null until GetExtensionObject is
        /// asked to create it.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
