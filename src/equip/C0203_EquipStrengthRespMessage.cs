/*
 * A protobuf-net contract returning a varint status and an info string, followed by two varint
 * counters under tags 3 and 4. Fields at their defaults are omitted, so on decoding each absent
 * field reads as zero or the initial info.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace equip
{
    [ProtoContract(Name=@"C0203_EquipStrengthRespMessage")]
    [global::System.Serializable]
    public partial class C0203_EquipStrengthRespMessage : IExtensible
    {
        public C0203_EquipStrengthRespMessage() {}

        /// <summary>
        /// Named status here rather than result, so code handling several of these replies must
        /// read each by its own property name.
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
        /// Tags 3 and 4 must stay distinct from 1 and 2 and from each other, because protobuf-net
        /// rejects duplicate tags within one contract.
        /// </summary>
        private int _strengthLevel = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strengthLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int strengthLevel
        {
            get { return _strengthLevel; }
            set { _strengthLevel = value; }
        }

        private int _strengthExp = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strengthExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int strengthExp
        {
            get { return _strengthExp; }
            set { _strengthExp = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
