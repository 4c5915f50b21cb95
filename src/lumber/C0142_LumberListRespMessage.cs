/*
 * Defines a protobuf-net response that lists LumberItem entries together with a canHireNum count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using ProtoBuf;

namespace lumber
{
    [ProtoContract(Name=@"C0142_LumberListRespMessage")]
    [global::System.Serializable]
    public partial class C0142_LumberListRespMessage : IExtensible
    {
        public C0142_LumberListRespMessage() {}

        /// <summary>
        /// Readonly with no setter, so protobuf-net appends each decoded field-1 entry to this
        /// list. Code that builds the message must Add items instead of assigning a new list.
        /// </summary>
        private readonly System.Collections.Generic.List<LumberItem> _lumberList = new System.Collections.Generic.List<LumberItem>();

        [global::ProtoBuf.ProtoMember(1, Name=@"lumberList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<LumberItem> lumberList
        {
            get { return _lumberList; }
        }

        /// <summary>
        /// An integer with a default of 0. A count of 0 is omitted on write and restored as 0 on
        /// read.
        /// </summary>
        private int _canHireNum = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"canHireNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int canHireNum
        {
            get { return _canHireNum; }
            set { _canHireNum = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
