/*
 * Carries a list of hero skill records under tag 1 as a protobuf-net message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace hero
{
    [ProtoContract(Name=@"C0264_HeroNewSkillRespMessage")]
    [global::System.Serializable]
    public partial class C0264_HeroNewSkillRespMessage : IExtensible
    {
        public C0264_HeroNewSkillRespMessage() {}

        /// <summary>
        /// The field is readonly with a getter only, so callers and the deserializer add into this
        /// one list rather than replace it. An empty list writes no bytes and reads back empty, not
        /// null.
        /// </summary>
        private readonly List<common.HeroSkillItem> _skillItems = new List<common.HeroSkillItem>();

        [global::ProtoBuf.ProtoMember(1, Name=@"skillItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.HeroSkillItem> skillItems
        {
            get { return _skillItems; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
