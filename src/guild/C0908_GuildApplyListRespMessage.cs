/*
 * Declares a protobuf-net contract holding a list of GuildApplyItem entries as repeated field 1,
 * plus an extension slot that preserves unrecognized fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0908_GuildApplyListRespMessage")]
    [global::System.Serializable]
    public partial class C0908_GuildApplyListRespMessage : IExtensible
    {
        public C0908_GuildApplyListRespMessage() {}

        /// <summary>
        /// Readonly and never null. Deserializing appends each incoming entry here, and an empty
        /// list writes nothing.
        /// </summary>
        private readonly List<GuildApplyItem> _applyList = new List<GuildApplyItem>();

        [global::ProtoBuf.ProtoMember(1, Name=@"applyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GuildApplyItem> applyList
        {
            get { return _applyList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
