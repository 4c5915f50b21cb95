/*
 * Defines a protobuf-net message whose only field is a repeated integer list, copyList, under tag
 * 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace team_copy
{
    [ProtoContract(Name=@"C1950_TeamCopyListRespMessage")]
    [global::System.Serializable]
    public partial class C1950_TeamCopyListRespMessage : IExtensible
    {
        public C1950_TeamCopyListRespMessage() {}

        /// <summary>
        /// Get-only and created up front, so decoding fills this same list; an empty list writes
        /// nothing, and each element is written unpacked with its own tag.
        /// </summary>
        private readonly List<int> _copyList = new List<int>();

        [global::ProtoBuf.ProtoMember(1, Name=@"copyList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> copyList
        {
            get { return _copyList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
