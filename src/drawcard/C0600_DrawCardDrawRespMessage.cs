/*
 * Protobuf response for a card draw: an int result code, an info string, the list of DrawCardItem
 * entries, a cooldown as a float, the current free count and a module type. Its message number is
 * listed as 600 in the drawcardMessage enum, matching the C0600 prefix.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace drawcard
{
    [ProtoContract(Name=@"C0600_DrawCardDrawRespMessage")]
    [global::System.Serializable]
    public partial class C0600_DrawCardDrawRespMessage : IExtensible
    {
        public C0600_DrawCardDrawRespMessage() {}

        /// <summary>
        /// result under tag 1 is a plain int with no meaning attached here; zero is both the
        /// default and the value read when the tag is absent.
        /// </summary>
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
        /// Getter-only repeated field: decoded DrawCardItem entries are appended to this list in
        /// wire order, and the list is never null, so a response with no items arrives with Count
        /// 0.
        /// </summary>
        private readonly List<DrawCardItem> _itemList = new List<DrawCardItem>();

        [global::ProtoBuf.ProtoMember(3, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DrawCardItem> itemList
        {
            get { return _itemList; }
        }

        /// <summary>
        /// FixedSize on a float writes a fixed four-byte value under wire type 5; unlike the int
        /// fields it is not a varint, so 0.5 and 1000.0 take the same space.
        /// </summary>
        private float _cdTime = default(float);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cdTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float cdTime
        {
            get { return _cdTime; }
            set { _cdTime = value; }
        }

        private int _curFreeNum = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"curFreeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int curFreeNum
        {
            get { return _curFreeNum; }
            set { _curFreeNum = value; }
        }

        private int _moduleType = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"moduleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int moduleType
        {
            get { return _moduleType; }
            set { _moduleType = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
