/*
 * Carries one repeated int list under tag 1, with the same unpacked varint element encoding as
 * lineup at tag 13 of C1400_WarGulchPanelRespMessage.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace wargulch
{
    [ProtoContract(Name=@"C1401_WarGulchChangeLineupReqMessage")]
    [global::System.Serializable]
    public partial class C1401_WarGulchChangeLineupReqMessage : IExtensible
    {
        public C1401_WarGulchChangeLineupReqMessage() {}

        /// <summary>
        /// Never null, since it is created here. Decoding appends to it, and an empty list encodes
        /// to an empty body.
        /// </summary>
        private readonly List<int> _lineup = new List<int>();

        [global::ProtoBuf.ProtoMember(1, Name=@"lineup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> lineup
        {
            get { return _lineup; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
