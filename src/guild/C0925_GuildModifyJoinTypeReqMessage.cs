/*
 * Declares a protobuf-net contract pairing a bool check (field 1) with an int minLevel (field 2).
 * Both are omitted while false or 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0925_GuildModifyJoinTypeReqMessage")]
    [global::System.Serializable]
    public partial class C0925_GuildModifyJoinTypeReqMessage : IExtensible
    {
        public C0925_GuildModifyJoinTypeReqMessage() {}

        /// <summary>
        /// A bool goes out as varint 0 or 1, so only true writes bytes: 0x08 0x01.
        /// </summary>
        private bool _check = false;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"check", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        public bool check
        {
            get { return _check; }
            set { _check = value; }
        }

        /// <summary>
        /// minLevel 20 encodes as 0x10 0x14. The two fields are serialized separately, so minLevel
        /// is sent even when check is false.
        /// </summary>
        private int _minLevel = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"minLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int minLevel
        {
            get { return _minLevel; }
            set { _minLevel = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
