/*
 * Reply to the enable request: an integer status at tag 1, a string info at tag 2, and an optional
 * nested StatueItem at tag 3. Fields at their defaults, including a null statue, are left out of
 * the stream.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace statue
{
    [ProtoContract(Name=@"C1032_EnableStatueRespMessage")]
    [global::System.Serializable]
    public partial class C1032_EnableStatueRespMessage : IExtensible
    {
        public C1032_EnableStatueRespMessage() {}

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

        private StatueItem _statue = null;

        /// <summary>
        /// Tag 3 is written as a length-prefixed StatueItem with key byte 0x1A. If the tag is
        /// absent on read, statue stays null, so code reading the reply must handle null before
        /// using it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"statue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public StatueItem statue
        {
            get { return _statue; }
            set { _statue = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
