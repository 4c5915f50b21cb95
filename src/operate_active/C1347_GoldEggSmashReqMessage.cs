/*
 * Protobuf-net request naming an activity id (field 1) and a position (field 2), both varint
 * integers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"C1347_GoldEggSmashReqMessage")]
    [global::System.Serializable]
    public partial class C1347_GoldEggSmashReqMessage : IExtensible
    {
        public C1347_GoldEggSmashReqMessage() {}

        private int _activeId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }

        private int _pos = default(int);

        /// <summary>
        /// Because 0 is the default and is omitted, a pos of 0 sends no bytes for this field; the
        /// reader still gets 0, so 0 is a usable position.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        /// <summary>
        /// Preserves unknown fields across a read and a rewrite.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
