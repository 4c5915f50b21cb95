/*
 * Sends one optional integer, matchType, under tag 1 as a protobuf-net message. The value 0 is
 * never written and is what a reader sees when the tag is missing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_group
{
    [ProtoContract(Name=@"C1656_PvpGroupRewardInfoReqMessage")]
    [global::System.Serializable]
    public partial class C1656_PvpGroupRewardInfoReqMessage : IExtensible
    {
        public C1656_PvpGroupRewardInfoReqMessage() {}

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
        /// Undeclared tags are stored here so they pass through a re-serialization unchanged.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
