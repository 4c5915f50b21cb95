/*
 * Defines a protobuf-net message with a varint status under tag 1, a text info under tag 2 and an
 * embedded TarotInfoItem under tag 3. All three are optional and are omitted while at their
 * defaults.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace tarot
{
    [ProtoContract(Name=@"C2050_TarotInfoRespMessage")]
    [global::System.Serializable]
    public partial class C2050_TarotInfoRespMessage : IExtensible
    {
        public C2050_TarotInfoRespMessage() {}

        /// <summary>
        /// Encoded as a varint; 0 is never sent, so a sent 0 and a missing status read back the
        /// same.
        /// </summary>
        private int _status = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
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
        /// Stays null when tag 3 is absent, so readers must check for null before using its
        /// members; a null value is simply not written.
        /// </summary>
        private TarotInfoItem _tarotInfo = null;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tarotInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public TarotInfoItem tarotInfo
        {
            get { return _tarotInfo; }
            set { _tarotInfo = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
