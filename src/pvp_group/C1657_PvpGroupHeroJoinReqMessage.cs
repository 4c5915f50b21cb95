/*
 * Sends two optional integers, heroId and post, under tags 1 and 2 as a protobuf-net message. A 0
 * in either field is not written, so a receiver cannot tell 0 from a missing value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_group
{
    [ProtoContract(Name=@"C1657_PvpGroupHeroJoinReqMessage")]
    [global::System.Serializable]
    public partial class C1657_PvpGroupHeroJoinReqMessage : IExtensible
    {
        public C1657_PvpGroupHeroJoinReqMessage() {}

        private int _heroId = default(int);

        /// <summary>
        /// Tag 1, encoded as a varint: small positive ids take one or two bytes, negative ones ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }

        private int _post = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"post", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int post
        {
            get { return _post; }
            set { _post = value; }
        }

        IExtension extensionObject;
        /// <summary>
        /// Keeps fields under tags this class does not declare, so they survive a rewrite.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
