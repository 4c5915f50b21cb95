/*
 * Protobuf-net contract with five fields at tags 1 to 5. It opens with the same result/info pair
 * as the other contracts that have a result at tag 1, then repeats the three fields of the C0560
 * request under different tag numbers. Scalars at 0 or empty are not written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0560_BattleVideoShareRespMessage")]
    [global::System.Serializable]
    public partial class C0560_BattleVideoShareRespMessage : IExtensible
    {
        public C0560_BattleVideoShareRespMessage() {}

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
        /// videoInfo is at tag 3 here and at tag 2 in the C0560 request, so copying between the two
        /// has to go through the properties, since the wire tags differ.
        /// </summary>
        private string _videoInfo = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"videoInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string videoInfo
        {
            get { return _videoInfo; }
            set { _videoInfo = value; }
        }

        /// <summary>
        /// An empty videoId is not written, so a receiver cannot distinguish it from an absent one.
        /// </summary>
        private string _videoId = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"videoId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string videoId
        {
            get { return _videoId; }
            set { _videoId = value; }
        }

        private int _recordType = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"recordType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int recordType
        {
            get { return _recordType; }
            set { _recordType = value; }
        }

        /// <summary>
        /// Unknown tags read into this instance are kept here and are written back out when the
        /// instance is serialized again.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
