/*
 * Defines a protobuf-net response with result, info and currStatus under tags 1, 2 and 3. All
 * three start at values equal to their DefaultValue, so a sender that leaves one untouched sends
 * nothing for it, and the reader sees the same default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_1v1
{
    [ProtoContract(Name=@"C1252_Pvp1v1ApplyRespMessage")]
    [global::System.Serializable]
    public partial class C1252_Pvp1v1ApplyRespMessage : IExtensible
    {
        public C1252_Pvp1v1ApplyRespMessage() {}

        private int _result = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _info = "";

        /// <summary>
        /// Strings are length-prefixed: an info of five ASCII characters takes key 0x12, length
        /// 0x05 and five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private int _currStatus = default(int);

        /// <summary>
        /// currStatus is a plain int with no range check here. Any value the sender writes,
        /// including a negative one, is accepted as is.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"currStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int currStatus
        {
            get { return _currStatus; }
            set { _currStatus = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
