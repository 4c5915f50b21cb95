/*
 * Pairs two integers, pos and times, as a protobuf-net message, under tags 1 and 2. Either field
 * is omitted from the wire while it is 0, and reads back as 0 when absent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace operate_active
{
    [ProtoContract(Name=@"GoldEggEggItem")]
    [global::System.Serializable]
    public partial class GoldEggEggItem : IExtensible
    {
        public GoldEggEggItem() {}

        private int _pos = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        private int _times = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }

        IExtension extensionObject;
        /// <summary>
        /// Undeclared tags are kept here so they survive re-serialization. The store is built only
        /// when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
