/*
 * Carries four integers (id, type, value and num) as a protobuf-net message under tags 1 to 4, in
 * that order. Each field is optional with a default of 0. A zero is not sent, and a missing tag
 * reads back as 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"LuckWheelGainItem")]
    [global::System.Serializable]
    public partial class LuckWheelGainItem : IExtensible
    {
        public LuckWheelGainItem() {}

        private int _id = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _type = default(int);

        /// <summary>
        /// Tag 2. Only the integer is stored; no check ties it to id or value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _value = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int value
        {
            get { return _value; }
            // Inside this setter, value is the assigned argument, not the property itself; the
            // underscore keeps the backing field apart. Writing value = value here would only
            // reassign the argument.
            set { _value = value; }
        }

        private int _num = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        IExtension extensionObject;
        /// <summary>
        /// Keeps fields read under undeclared tags so a round trip does not drop them. The store is
        /// created on demand.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
