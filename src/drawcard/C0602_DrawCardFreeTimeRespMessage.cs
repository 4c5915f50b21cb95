/*
 * Protobuf response holding a repeated list of DrawCardCdItem entries under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace drawcard
{
    [ProtoContract(Name=@"C0602_DrawCardFreeTimeRespMessage")]
    [global::System.Serializable]
    public partial class C0602_DrawCardFreeTimeRespMessage : IExtensible
    {
        public C0602_DrawCardFreeTimeRespMessage() {}

        /// <summary>
        /// Read-only reference: decoded entries are appended here in wire order and the list is
        /// never null, so a message with no entries gives an empty list.
        /// </summary>
        private readonly List<DrawCardCdItem> _cdItems = new List<DrawCardCdItem>();

        [global::ProtoBuf.ProtoMember(1, Name=@"cdItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DrawCardCdItem> cdItems
        {
            get { return _cdItems; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
