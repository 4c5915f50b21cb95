/*
 * Defines a protobuf-net request with an integer apply, a string manifesto and an integer money
 * under tags 1, 2 and 3. Each is optional and skipped when left at its default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_invite
{
    [ProtoContract(Name=@"C1870_PvpInviteReqMessage")]
    [global::System.Serializable]
    public partial class C1870_PvpInviteReqMessage : IExtensible
    {
        public C1870_PvpInviteReqMessage() {}

        private int _apply = default(int);

        /// <summary>
        /// apply is an int, and values other than 0 and 1 are not rejected here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"apply", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int apply
        {
            get { return _apply; }
            set { _apply = value; }
        }

        private string _manifesto = "";

        /// <summary>
        /// The text is length-prefixed: a manifesto of 20 UTF-8 bytes costs one key byte, one
        /// length byte and the 20 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"manifesto", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string manifesto
        {
            get { return _manifesto; }
            set { _manifesto = value; }
        }

        private int _money = default(int);

        /// <summary>
        /// money = 0 sends nothing. A negative amount takes ten bytes under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int money
        {
            get { return _money; }
            set { _money = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
