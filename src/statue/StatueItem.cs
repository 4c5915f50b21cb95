/*
 * Describes one statue as four optional integers (worth, curQuality, curTitle, statueId at tags 1
 * to 4) and a repeated string enableList at tag 5. The integers default to zero and are left out
 * when zero. The list is written as one length-prefixed string per entry, so its order is kept.
 * The type is nested inside the statue replies, both singly and in lists.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace statue
{
    [ProtoContract(Name=@"StatueItem")]
    [global::System.Serializable]
    public partial class StatueItem : IExtensible
    {
        public StatueItem() {}

        private int _worth = default(int);

        /// <summary>
        /// Tag 1 with key byte 0x08. Unlike the request messages, here statueId is at tag 4, not
        /// tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"worth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int worth
        {
            get { return _worth; }
            set { _worth = value; }
        }

        private int _curQuality = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curQuality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curQuality
        {
            get { return _curQuality; }
            set { _curQuality = value; }
        }

        private int _curTitle = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curTitle
        {
            get { return _curTitle; }
            set { _curTitle = value; }
        }

        private int _statueId = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"statueId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int statueId
        {
            get { return _statueId; }
            set { _statueId = value; }
        }

        private readonly List<string> _enableList = new List<string>();

        /// <summary>
        /// Repeated strings at tag 5 (key byte 0x2A per entry). The list is readonly, so reading
        /// adds to it. A list holding "a" and "b" writes two entries, each a key byte, a length of
        /// 1 and one character.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"enableList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> enableList
        {
            get { return _enableList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
