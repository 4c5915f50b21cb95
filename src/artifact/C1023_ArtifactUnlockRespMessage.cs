/*
 * Holds a reply with an integer at tag 1, a string at tag 2 and an optional nested ArtifactItem at
 * tag 3. The nested item starts as null and is written only when set, so readers must check it for
 * null before use.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace artifact
{
    [ProtoContract(Name=@"C1023_ArtifactUnlockRespMessage")]
    [global::System.Serializable]
    public partial class C1023_ArtifactUnlockRespMessage : IExtensible
    {
        public C1023_ArtifactUnlockRespMessage() {}

        private int _status = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _info = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// A null artifact is left out of the output, and when tag 3 is missing from the input the
        /// property stays null after deserialization.
        /// </summary>
        private ArtifactItem _artifact = null;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"artifact", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ArtifactItem artifact
        {
            get { return _artifact; }
            set { _artifact = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
