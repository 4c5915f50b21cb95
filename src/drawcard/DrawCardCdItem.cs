/*
 * Protobuf contract for one cooldown entry: an int type code, an int cooldown and an int
 * remaining-free count under tags 1 to 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace drawcard
{
    [ProtoContract(Name=@"DrawCardCdItem")]
    [global::System.Serializable]
    public partial class DrawCardCdItem : IExtensible
    {
        public DrawCardCdItem() {}

        private int _attrType = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attrType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attrType
        {
            get { return _attrType; }
            set { _attrType = value; }
        }

        /// <summary>
        /// This cdTime is an int varint, while C0600_DrawCardDrawRespMessage.cdTime is a fixed
        /// four-byte float; assigning that float here needs an explicit cast, which drops any
        /// fraction, so 12.7 becomes 12.
        /// </summary>
        private int _cdTime = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cdTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int cdTime
        {
            get { return _cdTime; }
            set { _cdTime = value; }
        }

        /// <summary>
        /// Zero is the default and is not written, so a reader cannot tell a surplusFreeNum of zero
        /// from a missing tag.
        /// </summary>
        private int _surplusFreeNum = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"surplusFreeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int surplusFreeNum
        {
            get { return _surplusFreeNum; }
            set { _surplusFreeNum = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
