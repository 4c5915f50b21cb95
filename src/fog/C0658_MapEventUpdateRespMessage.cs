/*
 * Reply body whose only content is a list of MapEventItem records at tag 1, each written as its
 * own length-prefixed sub-message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace fog
{
    [ProtoContract(Name=@"C0658_MapEventUpdateRespMessage")]
    [global::System.Serializable]
    public partial class C0658_MapEventUpdateRespMessage : IExtensible
    {
        public C0658_MapEventUpdateRespMessage() {}

        /// <summary>
        /// Never null: an empty list means no tag-1 entries were sent or read.
        /// </summary>
        private readonly List<MapEventItem> _eventItemList = new List<MapEventItem>();

        [global::ProtoBuf.ProtoMember(1, Name=@"eventItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MapEventItem> eventItemList
        {
            get { return _eventItemList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
