/*
 * Sends a single optional integer, matchType, under tag 1 as a protobuf-net message. A matchType
 * of 0 is not written at all and reads back as 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_group
{
    [ProtoContract(Name=@"C1654_PvpGroupRuleReqMessage")]
    [global::System.Serializable]
    public partial class C1654_PvpGroupRuleReqMessage : IExtensible
    {
        public C1654_PvpGroupRuleReqMessage() {}

        private int _matchType = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"matchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int matchType
        {
            get { return _matchType; }
            set { _matchType = value; }
        }

        IExtension extensionObject;
        /// <summary>
        /// Unknown tags are stored here and re-emitted when the message is written.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
