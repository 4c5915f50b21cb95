/*
 * Request body holding one int, eventId, at protobuf tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace fog
{
    [ProtoContract(Name=@"C0654_MapOpenBoxReqMessage")]
    [global::System.Serializable]
    public partial class C0654_MapOpenBoxReqMessage : IExtensible
    {
        public C0654_MapOpenBoxReqMessage() {}

        private int _eventId = default(int);

        /// <summary>
        /// TwosComplement makes this a plain varint: 5 takes one byte, and any negative value takes
        /// ten. A value of 0 matches the default and is not written, so a reader that sees no tag 1
        /// leaves it at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int eventId
        {
            get { return _eventId; }
            set { _eventId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
