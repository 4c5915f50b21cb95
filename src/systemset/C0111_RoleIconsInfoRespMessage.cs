/*
 * Returns activedIconses, a list of integers at tag 1. No entries means nothing is written, and
 * decoding yields an empty list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace systemset
{
    [ProtoContract(Name=@"C0111_RoleIconsInfoRespMessage")]
    [global::System.Serializable]
    public partial class C0111_RoleIconsInfoRespMessage : IExtensible
    {
        public C0111_RoleIconsInfoRespMessage() {}

        private readonly List<int> _activedIconses = new List<int>();

        /// <summary>
        /// Written unpacked: each entry repeats key byte 0x08. The list is readonly and get-only,
        /// so decoded values are appended to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"activedIconses", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> activedIconses
        {
            get { return _activedIconses; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
