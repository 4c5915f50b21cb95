/*
 * Carries one optional hero attribute record under tag 1 as a protobuf-net message. A null record
 * writes nothing, so a receiver reads null again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace hero
{
    [ProtoContract(Name=@"C0263_HeroAttrNotifyRespMessage")]
    [global::System.Serializable]
    public partial class C0263_HeroAttrNotifyRespMessage : IExtensible
    {
        public C0263_HeroAttrNotifyRespMessage() {}

        private common.HeroAttriItem _heroAttrItem = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public common.HeroAttriItem heroAttrItem
        {
            get { return _heroAttrItem; }
            set { _heroAttrItem = value; }
        }

        /// <summary>
        /// Holds fields with unknown tags read from the wire so a rewrite keeps them; it stays null
        /// until requested with createIfMissing true.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
