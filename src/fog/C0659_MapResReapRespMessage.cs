/*
 * Reply body that combines the result/info pair at tags 1 and 2 with an int eventId at tag 3 and a
 * nested common.AttriTypeValueItem at tag 4. All four fields are optional: each one left at its
 * default is skipped when written and comes back as that default when absent on read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace fog
{
    [ProtoContract(Name=@"C0659_MapResReapRespMessage")]
    [global::System.Serializable]
    public partial class C0659_MapResReapRespMessage : IExtensible
    {
        public C0659_MapResReapRespMessage() {}

        private int _result = default(int);

        /// <summary>
        /// Only non-zero values reach the wire.
        /// </summary>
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

        private int _eventId = default(int);

        /// <summary>
        /// eventId sits at tag 3 here but at tag 1 in the request. The tag, not the property name,
        /// decides the wire layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int eventId
        {
            get { return _eventId; }
            set { _eventId = value; }
        }

        private common.AttriTypeValueItem _outputAttrItem = null;

        /// <summary>
        /// Null unless tag 4 is present. A set item is serialized as a length-delimited
        /// sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"outputAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public common.AttriTypeValueItem outputAttrItem
        {
            get { return _outputAttrItem; }
            set { _outputAttrItem = value; }
        }

        /// <summary>
        /// Keeps unknown fields from the wire so a read-then-write round trip preserves them.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
