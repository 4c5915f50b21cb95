/*
 * A protobuf-net contract returning a result and info, an int openFogId under tag 3 and a float
 * openLastTime under tag 4. The ints are varints, and the float is a 4-byte fixed32.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace fog
{
    [ProtoContract(Name=@"C0651_MapOpenFogStartRespMessage")]
    [global::System.Serializable]
    public partial class C0651_MapOpenFogStartRespMessage : IExtensible
    {
        public C0651_MapOpenFogStartRespMessage() {}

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
        /// Zero is the default and is not written, so a reader that receives no tag 3 sees zero.
        /// </summary>
        private int _openFogId = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"openFogId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int openFogId
        {
            get { return _openFogId; }
            set { _openFogId = value; }
        }

        /// <summary>
        /// Written only when it differs from 0f. Fractional values such as 1.5 keep their exact
        /// float bits, because fixed32 stores them unchanged.
        /// </summary>
        private float _openLastTime = default(float);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"openLastTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float openLastTime
        {
            get { return _openLastTime; }
            set { _openLastTime = value; }
        }

        IExtension extensionObject;
        /// <summary>
        /// The extension store holds fields with tags other than 1 to 4, so they survive decoding
        /// and re-encoding of this message.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
