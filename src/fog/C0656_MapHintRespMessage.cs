/*
 * Reply body with three optional fields: an int type, a float openRemainTime and a nested
 * common.AttriTypeValueItem. The nested item is written as a length-prefixed sub-message and stays
 * null when the sender leaves it unset.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace fog
{
    [ProtoContract(Name=@"C0656_MapHintRespMessage")]
    [global::System.Serializable]
    public partial class C0656_MapHintRespMessage : IExtensible
    {
        public C0656_MapHintRespMessage() {}

        private int _type = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private float _openRemainTime = default(float);

        /// <summary>
        /// FixedSize stores the float as four raw bytes whatever its value. For example, 2.5f costs
        /// a one-byte tag plus four bytes, while 0.0f matches the default and is skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openRemainTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float openRemainTime
        {
            get { return _openRemainTime; }
            set { _openRemainTime = value; }
        }

        /// <summary>
        /// Readers must null-check this, because it is only set when tag 3 arrives.
        /// </summary>
        private common.AttriTypeValueItem _outputAttrItem = null;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"outputAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public common.AttriTypeValueItem outputAttrItem
        {
            get { return _outputAttrItem; }
            set { _outputAttrItem = value; }
        }

        /// <summary>
        /// Keeps fields with tags this class does not declare, so they survive a read followed by a
        /// write.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
