/*
 * Protobuf-net response holding a readonly list of DailyInfoItem at tag 1, plus extension storage.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace daily
{
    [Serializable, ProtoContract(Name = @"C0420_DailyListRespMessage")]
    public class C0420_DailyListRespMessage : IExtensible
    {
        public C0420_DailyListRespMessage() { }

        /// <summary>
        /// Filled in place during deserialization. With no entries the whole message encodes to
        /// zero bytes.
        /// </summary>
        private readonly List<DailyInfoItem> _dailyInfoList = new List<DailyInfoItem>();
        [ProtoMember(1, Name = @"dailyInfoList", DataFormat = DataFormat.Default)]
        public List<DailyInfoItem> dailyInfoList
        {
            get { return _dailyInfoList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
