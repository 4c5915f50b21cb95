/*
 * A protobuf-net contract holding one optional varint fogId under tag 1. A fogId of zero is
 * omitted, so such an instance encodes to no bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace fog
{
    [ProtoContract(Name=@"C0651_MapOpenFogStartReqMessage")]
    [global::System.Serializable]
    public partial class C0651_MapOpenFogStartReqMessage : IExtensible
    {
        public C0651_MapOpenFogStartReqMessage() {}

        /// <summary>
        /// Being an int, it covers only the int part of the range of the 64-bit ids carried in
        /// openFogIdList.
        /// </summary>
        private int _fogId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fogId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int fogId
        {
            get { return _fogId; }
            set { _fogId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
