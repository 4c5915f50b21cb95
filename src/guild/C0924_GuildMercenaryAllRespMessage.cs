/*
 * Declares a protobuf-net contract with an int result (field 1), a string info (field 2) and a
 * repeated list of MercenaryGuildItem (field 3). Each is omitted while it holds its default or is
 * empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0924_GuildMercenaryAllRespMessage")]
    [global::System.Serializable]
    public partial class C0924_GuildMercenaryAllRespMessage : IExtensible
    {
        /// <summary>
        /// Instances come from this constructor during deserialization, before wire values are
        /// applied.
        /// </summary>
        public C0924_GuildMercenaryAllRespMessage() {}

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
        /// Never null and has no setter, so protobuf-net fills it by adding one item per incoming
        /// field-3 entry. Three entries on the wire yield a list of three in arrival order.
        /// </summary>
        private readonly List<MercenaryGuildItem> _mercenaryAll = new List<MercenaryGuildItem>();

        [global::ProtoBuf.ProtoMember(3, Name=@"mercenaryAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MercenaryGuildItem> mercenaryAll
        {
            get { return _mercenaryAll; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
