/*
 * Defines a protobuf-net request holding one optional integer, type, under tag 1, plus an
 * extension store for tags it does not declare.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_1v1
{
    [ProtoContract(Name=@"C1252_Pvp1v1ApplyReqMessage")]
    [global::System.Serializable]
    public partial class C1252_Pvp1v1ApplyReqMessage : IExtensible
    {
        public C1252_Pvp1v1ApplyReqMessage() {}

        private int _type = default(int);

        /// <summary>
        /// When type is 0 nothing is written, so the encoded request is zero bytes long. type = 2
        /// encodes as 0x08 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
