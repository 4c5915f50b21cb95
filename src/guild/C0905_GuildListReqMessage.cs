/*
 * Request body for a paged guild search: a string guildName and three ints, searchType, pageIndex
 * and pageSize, at tags 1 to 4. All four are optional, so any field left at its default is absent
 * from the message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0905_GuildListReqMessage")]
    [global::System.Serializable]
    public partial class C0905_GuildListReqMessage : IExtensible
    {
        public C0905_GuildListReqMessage() {}

        private string _guildName = "";

        /// <summary>
        /// An empty guildName is not sent and reads back as the empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }

        private int _searchType = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"searchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int searchType
        {
            get { return _searchType; }
            set { _searchType = value; }
        }

        private int _pageIndex = default(int);

        /// <summary>
        /// No range is enforced here: pageIndex and pageSize accept any int, including negatives. A
        /// value of 0 for either is omitted and reads back as 0, and a negative value costs ten
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pageIndex
        {
            get { return _pageIndex; }
            set { _pageIndex = value; }
        }

        private int _pageSize = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pageSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }

        /// <summary>
        /// Holds unknown fields read from the wire so they are written back unchanged.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
