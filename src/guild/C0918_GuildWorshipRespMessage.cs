/*
 * Declares a protobuf-net contract of int result (field 1), string info (field 2), and ints
 * attriValue (field 3) and attriType (field 4). Each is omitted while it equals its default, so a
 * reader cannot tell an explicit 0 or "" from an absent field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0918_GuildWorshipRespMessage")]
    [global::System.Serializable]
    public partial class C0918_GuildWorshipRespMessage : IExtensible
    {
        public C0918_GuildWorshipRespMessage() {}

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
        /// Field 3 is a varint with key 0x18, so attriValue 5 becomes 0x18 0x05.
        /// </summary>
        private int _attriValue = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attriValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attriValue
        {
            get { return _attriValue; }
            set { _attriValue = value; }
        }

        /// <summary>
        /// Field 4 uses key 0x20, so attriType 2 is written as 0x20 0x02. The two int fields are
        /// serialized separately, so either may be present without the other.
        /// </summary>
        private int _attriType = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attriType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attriType
        {
            get { return _attriType; }
            set { _attriType = value; }
        }

        /// <summary>
        /// Holds fields this contract does not declare, and stays null until GetExtensionObject is
        /// called with createIfMissing true.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
