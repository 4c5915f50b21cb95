/*
 * Defines a protobuf-net message with two optional varint integers, index under tag 1 and heroId
 * under tag 2; each is skipped on write while it is 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace team_copy
{
    [ProtoContract(Name=@"C1952_TeamCopyHeroJoinReqMessage")]
    [global::System.Serializable]
    public partial class C1952_TeamCopyHeroJoinReqMessage : IExtensible
    {
        public C1952_TeamCopyHeroJoinReqMessage() {}

        /// <summary>
        /// Since 0 is the default and is not sent, an index of 0 and an unset index decode to the
        /// same value.
        /// </summary>
        private int _index = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// heroId follows the same varint rule: small positives are short, and negatives cost ten
        /// bytes.
        /// </summary>
        private int _heroId = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
