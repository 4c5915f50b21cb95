/*
 * Carries a reply of five fields as a protobuf-net message: a status code, an info text, then
 * exchangeId, curTime and integral. All fields are optional. A field holding its default (0 or "")
 * is left off the wire, and the reader gets that same default back.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"C1435_RushExchangeRespMessage")]
    [global::System.Serializable]
    public partial class C1435_RushExchangeRespMessage : IExtensible
    {
        public C1435_RushExchangeRespMessage() {}

        private int _status = default(int);

        /// <summary>
        /// Tag 1. Only the integer travels here; what each status value means is decided by the
        /// code that reads it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// This starts as "" rather than null, matching the declared default. A reader that finds
        /// no tag 2 therefore gets an empty string, and an empty info is never written.
        /// </summary>
        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private int _exchangeId = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exchangeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int exchangeId
        {
            get { return _exchangeId; }
            set { _exchangeId = value; }
        }

        private int _curTime = default(int);

        /// <summary>
        /// TwosComplement is plain varint encoding: a small positive curTime takes one or two
        /// bytes, but any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curTime
        {
            get { return _curTime; }
            set { _curTime = value; }
        }

        private int _integral = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int integral
        {
            get { return _integral; }
            set { _integral = value; }
        }

        /// <summary>
        /// Holds tags this class does not declare, such as fields added by the other side, so a
        /// read-and-rewrite round trip keeps them.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
