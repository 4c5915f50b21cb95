/*
 * A protobuf-net contract returning result and info, two varint integers openRemainTime and
 * openingFogId, and a repeated list of MapEventItem under tag 5. It shares those last three fields
 * with the map info reply, but their tags are 3, 4 and 5 here versus 4, 3 and 5 there, so the two
 * types are not wire-compatible.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace fog
{
    [ProtoContract(Name=@"C0652_MapOpenFogEndRespMessage")]
    [global::System.Serializable]
    public partial class C0652_MapOpenFogEndRespMessage : IExtensible
    {
        public C0652_MapOpenFogEndRespMessage() {}

        private int _result = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// This field is tag 3 here, so decoding bytes meant for the map info reply into this type
        /// would put that reply's openingFogId into this field.
        /// </summary>
        private int _openRemainTime = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"openRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int openRemainTime
        {
            get { return _openRemainTime; }
            set { _openRemainTime = value; }
        }

        private int _openingFogId = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"openingFogId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int openingFogId
        {
            get { return _openingFogId; }
            set { _openingFogId = value; }
        }

        /// <summary>
        /// The list is get-only, so change its contents with Clear or Add. Decoding into a reused
        /// instance appends to any elements already present.
        /// </summary>
        private readonly List<MapEventItem> _eventItemList = new List<MapEventItem>();

        [global::ProtoBuf.ProtoMember(5, Name=@"eventItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MapEventItem> eventItemList
        {
            get { return _eventItemList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
