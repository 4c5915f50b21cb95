/*
 * A protobuf-net contract with three optional varint integers, x, y and textId, used as the
 * element type of a history list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace findbox
{
    [ProtoContract(Name=@"FindBoxHistoryItem")]
    [global::System.Serializable]
    public partial class FindBoxHistoryItem : IExtensible
    {
        public FindBoxHistoryItem() {}

        /// <summary>
        /// Each field is written only when non-zero. An entry of (0, 0, 0) is therefore an empty
        /// nested message, yet it still counts as one list element after decoding.
        /// </summary>
        private int _x = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }

        private int _y = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }

        /// <summary>
        /// Any int is accepted, but negative values take ten bytes on the wire.
        /// </summary>
        private int _textId = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"textId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int textId
        {
            get { return _textId; }
            set { _textId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
