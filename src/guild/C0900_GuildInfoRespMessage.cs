/*
 * Reply body for guild information with a result/info pair at tags 1 and 2, an int dkp at tag 3
 * and a nested GuildItem at tag 4. The nested item is the only reference field that may be null;
 * the string starts empty and the ints start at 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guild
{
    [ProtoContract(Name=@"C0900_GuildInfoRespMessage")]
    [global::System.Serializable]
    public partial class C0900_GuildInfoRespMessage : IExtensible
    {
        public C0900_GuildInfoRespMessage() {}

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

        private int _dkp = default(int);

        /// <summary>
        /// An int varint: a dkp of 300 takes two bytes, and 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dkp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int dkp
        {
            get { return _dkp; }
            set { _dkp = value; }
        }

        private GuildItem _guidInfo = null;

        /// <summary>
        /// Property and wire name are both guidInfo. Renaming the property leaves the wire format
        /// unchanged, but changing tag 4 would break it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guidInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public GuildItem guidInfo
        {
            get { return _guidInfo; }
            set { _guidInfo = value; }
        }

        /// <summary>
        /// Keeps unknown fields from the wire so they are written back on the next serialization.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
