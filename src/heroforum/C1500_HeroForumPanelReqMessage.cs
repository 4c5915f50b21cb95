/*
 * Sends a hero tid and a long comment time as a protobuf-net request with two optional fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace heroforum
{
    [ProtoContract(Name=@"C1500_HeroForumPanelReqMessage")]
    [global::System.Serializable]
    public partial class C1500_HeroForumPanelReqMessage : IExtensible
    {
        public C1500_HeroForumPanelReqMessage() {}

        private int _heroTid = default(int);

        /// <summary>
        /// Tag 1 is the wire identity of heroTid. The Name text is not written, so renaming the
        /// property keeps old bytes readable, but renumbering the tag breaks readers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroTid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroTid
        {
            get { return _heroTid; }
            set { _heroTid = value; }
        }

        /// <summary>
        /// A 64-bit varint. At its default of 0 the field is not written, so a receiver cannot tell
        /// an explicit 0 from an unset value.
        /// </summary>
        private long _preCommentTime = default(long);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"preCommentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long preCommentTime
        {
            get { return _preCommentTime; }
            set { _preCommentTime = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
