/*
 * Protobuf-net request carrying an activity id, an index and a text parameter as fields 1, 2 and
 * 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"C1339_OperateDiscountRewardReqMessage")]
    [global::System.Serializable]
    public partial class C1339_OperateDiscountRewardReqMessage : IExtensible
    {
        public C1339_OperateDiscountRewardReqMessage() {}

        private int _activeId = default(int);

        /// <summary>
        /// Field 1 is written as a plain varint. Being optional with default 0, an id of 0 is left
        /// out of the encoded message and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }

        private int _index = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so an unset param reads as ""; an empty
        /// value equals the default and is not sent.
        /// </summary>
        private string _param = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string param
        {
            get { return _param; }
            set { _param = value; }
        }

        /// <summary>
        /// Keeps fields that this contract does not list, so they survive a read followed by a
        /// rewrite.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
