/*
 * Protobuf-net contract with result at tag 1, info at tag 2 and a repeated list of
 * common.HeroInfoItem at tag 3. The optional scalars are not written at 0 or empty string. A tag
 * the contract does not declare is kept in the extension object instead of being dropped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0554_ArenaBattleStartRespMessage")]
    [global::System.Serializable]
    public partial class C0554_ArenaBattleStartRespMessage : IExtensible
    {
        public C0554_ArenaBattleStartRespMessage() {}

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
        /// Each common.HeroInfoItem is written as a length-prefixed nested message under tag 3, in
        /// list order, and read back in that same order.
        /// </summary>
        private readonly List<common.HeroInfoItem> _onBattleHeroList = new List<common.HeroInfoItem>();

        [global::ProtoBuf.ProtoMember(3, Name=@"onBattleHeroList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.HeroInfoItem> onBattleHeroList
        {
            get { return _onBattleHeroList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
