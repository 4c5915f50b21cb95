/*
 * Request message that sends only a list of GoldenMinerItem entries under tag 1; an empty list
 * produces an empty message body.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace goldenminer
{
    [ProtoContract(Name = "C0932_GoldenMinerOverReqMessage")]
    [Serializable]
    public class C0932_GoldenMinerOverReqMessage : IExtensible
    {
        public C0932_GoldenMinerOverReqMessage()
        {
        }
        
        /// <summary>
        /// Creates the store for unrecognised fields only when asked, so fields from a peer with
        /// more fields are kept and written back.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        private readonly List<GoldenMinerItem> _propList = new List<GoldenMinerItem>();

        [ProtoMember(1, Name = "propList", DataFormat = DataFormat.Default)]
        public List<GoldenMinerItem> propList
        {
            get { return _propList; }
        }

        private IExtension extensionObject;
    }
}
