/*
 * Defines a protobuf-net response with eight optional fields. result sits at tag 1, the strings
 * videoId and targetRoleName at tags 2 and 3, and the integers battleResult, changedScore1v1,
 * changedHonor, eventType and changedMoney at tags 4 to 8. Each has a DefaultValue equal to its
 * initializer, so only fields that differ from 0 or the empty string are written. The class only
 * holds data; nothing here computes or checks the changed amounts.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_1v1
{
    [ProtoContract(Name=@"C1253_Pvp1v1ResultRespMessage")]
    [global::System.Serializable]
    public partial class C1253_Pvp1v1ResultRespMessage : IExtensible
    {
        public C1253_Pvp1v1ResultRespMessage() {}

        private int _result = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _videoId = "";

        /// <summary>
        /// videoId is text rather than a number, so any identifier form the sender uses passes
        /// through unchanged. An empty videoId is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"videoId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string videoId
        {
            get { return _videoId; }
            set { _videoId = value; }
        }

        private string _targetRoleName = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string targetRoleName
        {
            get { return _targetRoleName; }
            set { _targetRoleName = value; }
        }

        private int _battleResult = default(int);

        /// <summary>
        /// battleResult is separate from result at tag 1. The two are independent integers, and
        /// this class does not relate them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int battleResult
        {
            get { return _battleResult; }
            set { _battleResult = value; }
        }

        private int _changedScore1v1 = default(int);

        /// <summary>
        /// A change amount may be negative. Under TwosComplement, changedScore1v1 = -10 takes a
        /// ten-byte varint, while +10 takes the single byte 0x0A after key 0x28.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"changedScore1v1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int changedScore1v1
        {
            get { return _changedScore1v1; }
            set { _changedScore1v1 = value; }
        }

        private int _changedHonor = default(int);

        /// <summary>
        /// Encoded the same way as changedScore1v1, under tag 6 with key 0x30. A change of zero is
        /// not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"changedHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int changedHonor
        {
            get { return _changedHonor; }
            set { _changedHonor = value; }
        }

        private int _eventType = default(int);

        /// <summary>
        /// eventType is tag 7 here but tag 3 in the panel response in the same namespace. Tag
        /// numbers are scoped to each message, so the two do not clash.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        private int _changedMoney = default(int);

        /// <summary>
        /// Tag 8 uses key 0x40. Like the other change fields, a value left at 0 never reaches the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"changedMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int changedMoney
        {
            get { return _changedMoney; }
            set { _changedMoney = value; }
        }

        IExtension extensionObject;
        /// <summary>
        /// Returns the store for undeclared tags, creating it on demand when createIfMissing is
        /// true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
