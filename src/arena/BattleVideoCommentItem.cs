/*
 * Holds one comment on a battle video as a protobuf-net message with three optional fields: the
 * text comment under tag 1, and the integers self and color under tags 2 and 3. A field left at
 * its default (empty text or zero) is not written. Any fields whose tags this class lacks are kept
 * through the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"BattleVideoCommentItem")]
    [global::System.Serializable]
    public partial class BattleVideoCommentItem : IExtensible
    {
        public BattleVideoCommentItem() {}

        private string _comment = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        /// <summary>
        /// Written as a plain varint, so a negative value takes ten bytes on the wire. A reader
        /// sees zero when the field is absent.
        /// </summary>
        private int _self = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"self", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int self
        {
            get { return _self; }
            set { _self = value; }
        }

        private int _color = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int color
        {
            get { return _color; }
            set { _color = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
