/*
 * Carries a panel response for the golden miner feature as a protobuf-net contract: two repeated
 * lists of GoldenMinerItem entries plus three integer fields. Wire fields it does not declare are
 * kept in an extension store, so they survive a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace goldenminer
{
    [ProtoContract(Name = "C0931_GoldenMinerPanelRespMessage")]
    [Serializable]
    public class C0931_GoldenMinerPanelRespMessage : IExtensible
    {
        public C0931_GoldenMinerPanelRespMessage()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// The list is read-only and created up front, so it is never null. Because there is no
        /// setter, protobuf-net adds each decoded element to this list, with one length-delimited
        /// entry for each tag-1 occurrence.
        /// </summary>
        private readonly List<GoldenMinerItem> _attrList = new List<GoldenMinerItem>();

        [ProtoMember(1, Name = "attrList", DataFormat = DataFormat.Default)]
        public List<GoldenMinerItem> attrList
        {
            get { return _attrList; }
        }

        private readonly List<GoldenMinerItem> _goodsList = new List<GoldenMinerItem>();

        [ProtoMember(2, Name = "goodsList", DataFormat = DataFormat.Default)]
        public List<GoldenMinerItem> goodsList
        {
            get { return _goodsList; }
        }

        private int _remTime;

        /// <summary>
        /// A zero value equals the declared default and is not written. A value of 300 is written
        /// as the key byte 0x18 followed by the varint bytes 0xAC 0x02.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "remTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int remTime
        {
            get { return _remTime; }
            set { _remTime = value; }
        }

        private int _maxTime;

        [ProtoMember(4, IsRequired = false, Name = "maxTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int maxTime
        {
            get { return _maxTime; }
            set { _maxTime = value; }
        }

        private int _mineId;

        [ProtoMember(5, IsRequired = false, Name = "mineId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mineId
        {
            get { return _mineId; }
            set { _mineId = value; }
        }

        private IExtension extensionObject;
    }
}
