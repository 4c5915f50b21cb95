/*
 * Defines a protobuf-net response carrying one optional integer, index, under tag 1, plus an
 * extension store for undeclared tags.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_1v1
{
    [ProtoContract(Name=@"C1255_Pvp1v1ReadyRespMessage")]
    [global::System.Serializable]
    public partial class C1255_Pvp1v1ReadyRespMessage : IExtensible
    {
        public C1255_Pvp1v1ReadyRespMessage() {}

        private int _index = default(int);

        /// <summary>
        /// This field has the same tag number and type as index in the ready request. index = 3
        /// encodes as 0x08 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
