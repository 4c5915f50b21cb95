/*
 * A protobuf-net contract returning a status and info, two further varints textId and boxStatus,
 * and an optional nested common.RewardItem under tag 5. Scalar fields at their defaults are
 * omitted when writing and read back as those defaults.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace findbox
{
    [ProtoContract(Name=@"C1281_FindBoxOpenRespMessage")]
    [global::System.Serializable]
    public partial class C1281_FindBoxOpenRespMessage : IExtensible
    {
        public C1281_FindBoxOpenRespMessage() {}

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
        /// Zero is the default and is left out of the encoding.
        /// </summary>
        private int _textId = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"textId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int textId
        {
            get { return _textId; }
            set { _textId = value; }
        }

        /// <summary>
        /// Tag 4 is independent of tag 1, so a reader gets zero here whenever tag 4 is absent,
        /// whatever the status.
        /// </summary>
        private int _boxStatus = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"boxStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int boxStatus
        {
            get { return _boxStatus; }
            set { _boxStatus = value; }
        }

        /// <summary>
        /// Null unless set. A null reward writes nothing for tag 5, and a decoded message lacking
        /// tag 5 leaves it null, so consumers must check for null before use.
        /// </summary>
        private common.RewardItem _reward = null;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public common.RewardItem reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        IExtension extensionObject;
        /// <summary>
        /// The extension store keeps any arriving fields with tags other than 1 to 5, so
        /// re-serializing this message passes them on.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
