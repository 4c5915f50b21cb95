/*
 * Holds a reply with two integers under protobuf tags 1 and 2, both optional. Each one that equals
 * 0 is left off the wire, so a reader cannot tell an explicit zero from a missing field; either
 * way it reads 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena_team
{
    [ProtoContract(Name=@"C3007_ArenaTeamSectionAwardInfoRespMessage")]
    [global::System.Serializable]
    public partial class C3007_ArenaTeamSectionAwardInfoRespMessage : IExtensible
    {
        public C3007_ArenaTeamSectionAwardInfoRespMessage() {}

        private int _awardedScore = default(int);

        /// <summary>
        /// Tag 1 and tag 2 are independent varints; a sender may set one without the other, and the
        /// unset one still reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"awardedScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int awardedScore
        {
            get { return _awardedScore; }
            set { _awardedScore = value; }
        }

        private int _bestScore = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bestScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bestScore
        {
            get { return _bestScore; }
            set { _bestScore = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
