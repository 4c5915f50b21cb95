/*
 * Carries a battle raids response using protobuf-net. It holds a result code and info text, a
 * battleId, a list of attribute items, a roleExpAdd value and a list of raid goods items. The
 * scalar fields are optional and default to 0 or an empty string. The two lists are repeated
 * fields that start empty, and the deserializer adds decoded entries to them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using ProtoBuf;

namespace herotrial
{
    [ProtoContract(Name=@"C1554_BattleRaidsRespMessage")]
    [global::System.Serializable]
    public partial class C1554_BattleRaidsRespMessage : IExtensible
    {
        public C1554_BattleRaidsRespMessage() {}
        
        /// <summary>
        /// The field has no initializer, so it starts at 0. Zero is also the DefaultValue, and
        /// protobuf-net leaves a field off the wire when it holds its default. A result of 0 is
        /// therefore never written, and it reads back as 0.
        /// </summary>
        private int _result;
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
        private int _battleId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int battleId
        {
            get { return _battleId; }
            set { _battleId = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net appends decoded field-4 entries
        /// to this same instance. Code that builds the message must call Add instead of assigning a
        /// new list. An empty list writes nothing.
        /// </summary>
        private readonly System.Collections.Generic.List<common.AttriTypeValueItem> _attrList = new System.Collections.Generic.List<common.AttriTypeValueItem>();
        [global::ProtoBuf.ProtoMember(4, Name=@"attrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.AttriTypeValueItem> attrList
        {
            get { return _attrList; }
        }
        private int _roleExpAdd = default(int);
        /// <summary>
        /// TwosComplement is a plain varint. A value of 50 takes one byte, while a negative value
        /// such as -1 takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleExpAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleExpAdd
        {
            get { return _roleExpAdd; }
            set { _roleExpAdd = value; }
        }
        /// <summary>
        /// This works like attrList: each element is written as its own field-6 entry, and decoded
        /// entries are appended to this list.
        /// </summary>
        private readonly System.Collections.Generic.List<battle.BattleRaidsGoodsItem> _raidsGoodsItems = new System.Collections.Generic.List<battle.BattleRaidsGoodsItem>();
        [global::ProtoBuf.ProtoMember(6, Name=@"raidsGoodsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<battle.BattleRaidsGoodsItem> raidsGoodsItems
        {
            get { return _raidsGoodsItems; }
        }

        /// <summary>
        /// Holds fields from the wire that this class does not declare, so they survive a decode
        /// and re-encode. GetExtensionObject creates the holder only when createIfMissing is true.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
