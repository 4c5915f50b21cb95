/*
 * Reply body for a paged guild list: the result/info pair at tags 1 and 2, a list of GuildItem
 * records at tag 3 and an int totalPage at tag 4. totalPage is sent separately from the list, and
 * this class does not derive it from the list's count.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0905_GuildListRespMessage")]
    [global::System.Serializable]
    public partial class C0905_GuildListRespMessage : IExtensible
    {
        public C0905_GuildListRespMessage() {}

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
        /// Each GuildItem is written as its own tag-3 sub-message. The list is never null and is
        /// empty when none arrive.
        /// </summary>
        private readonly List<GuildItem> _guildList = new List<GuildItem>();

        [global::ProtoBuf.ProtoMember(3, Name=@"guildList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GuildItem> guildList
        {
            get { return _guildList; }
        }

        private int _totalPage = default(int);

        /// <summary>
        /// A totalPage of 0 is omitted and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"totalPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int totalPage
        {
            get { return _totalPage; }
            set { _totalPage = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
