/*
 * Defines a protobuf-net message with two optional varint integers, copyId under tag 1 and type
 * under tag 2, either of which is left off the wire while it is 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace team_copy
{
    [ProtoContract(Name=@"C1951_TeamCopyRoomReqMessage")]
    [global::System.Serializable]
    public partial class C1951_TeamCopyRoomReqMessage : IExtensible
    {
        public C1951_TeamCopyRoomReqMessage() {}

        private int _copyId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"copyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int copyId
        {
            get { return _copyId; }
            set { _copyId = value; }
        }

        /// <summary>
        /// Because 0 is the default and is never written, a receiver cannot tell an explicit 0 from
        /// an unset type; negative values are allowed but cost ten bytes.
        /// </summary>
        private int _type = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
