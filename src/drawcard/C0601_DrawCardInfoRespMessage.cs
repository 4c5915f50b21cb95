/*
 * Protobuf response carrying a repeated list of common.DrawCardInfoItem entries under tag 1, one
 * length-delimited entry per item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace drawcard
{
    [ProtoContract(Name=@"C0601_DrawCardInfoRespMessage")]
    [global::System.Serializable]
    public partial class C0601_DrawCardInfoRespMessage : IExtensible
    {
        public C0601_DrawCardInfoRespMessage() {}

        /// <summary>
        /// The list is created once and has no setter; the serializer appends decoded items to it,
        /// so an empty response leaves Count at 0 rather than null.
        /// </summary>
        private readonly List<common.DrawCardInfoItem> _cardInfoItems = new List<common.DrawCardInfoItem>();

        [global::ProtoBuf.ProtoMember(1, Name=@"cardInfoItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.DrawCardInfoItem> cardInfoItems
        {
            get { return _cardInfoItems; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
