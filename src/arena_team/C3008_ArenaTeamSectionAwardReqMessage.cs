/*
 * Holds a request with one optional integer under protobuf tag 1 plus an extension slot for
 * unknown fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena_team
{
    [ProtoContract(Name=@"C3008_ArenaTeamSectionAwardReqMessage")]
    [global::System.Serializable]
    public partial class C3008_ArenaTeamSectionAwardReqMessage : IExtensible
    {
        public C3008_ArenaTeamSectionAwardReqMessage() {}

        private int _score = default(int);

        /// <summary>
        /// A score of 0 is never written, so the message is then empty on the wire; a negative
        /// score costs ten bytes as a sign-extended varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
