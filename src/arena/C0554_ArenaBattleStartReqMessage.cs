/*
 * Protobuf-net contract carrying a rivalRoleId int at tag 1 and a repeated int list, lineupItems,
 * at tag 2, with the same element type and format used at tag 1 of the C0552 lineup contract.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0554_ArenaBattleStartReqMessage")]
    [global::System.Serializable]
    public partial class C0554_ArenaBattleStartReqMessage : IExtensible
    {
        public C0554_ArenaBattleStartReqMessage() {}

        private int _rivalRoleId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rivalRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rivalRoleId
        {
            get { return _rivalRoleId; }
            set { _rivalRoleId = value; }
        }

        /// <summary>
        /// Getter-only and readonly, so a sender fills it with Add, and each element is written
        /// separately under tag 2.
        /// </summary>
        private readonly List<int> _lineupItems = new List<int>();

        [global::ProtoBuf.ProtoMember(2, Name=@"lineupItems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> lineupItems
        {
            get { return _lineupItems; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
