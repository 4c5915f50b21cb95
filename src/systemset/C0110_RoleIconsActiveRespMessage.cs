/*
 * Carries activIconses, a repeated integer field at tag 1. An empty list writes no bytes, and the
 * reader gets an empty list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace systemset
{
    [ProtoContract(Name=@"C0110_RoleIconsActiveRespMessage")]
    [global::System.Serializable]
    public partial class C0110_RoleIconsActiveRespMessage : IExtensible
    {
        public C0110_RoleIconsActiveRespMessage() {}

        private readonly List<int> _activIconses = new List<int>();

        /// <summary>
        /// IsPacked is not set, so each integer is written with its own key byte 0x08 and varint.
        /// Three icons below 128 cost six bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"activIconses", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> activIconses
        {
            get { return _activIconses; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
