/*
 * Holds a reply with an integer at tag 1, a string at tag 2 and a repeated list at tag 3 whose
 * elements are common.AttriTypeValueItem, each written as its own sub-message in list order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace artifact
{
    [ProtoContract(Name=@"C1024_ArtifactTrainRespMessage")]
    [global::System.Serializable]
    public partial class C1024_ArtifactTrainRespMessage : IExtensible
    {
        public C1024_ArtifactTrainRespMessage() {}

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
        /// Created with the instance and never replaced, so it is never null; repeated
        /// deserialization into the same object appends to existing entries.
        /// </summary>
        private readonly List<common.AttriTypeValueItem> _attrList = new List<common.AttriTypeValueItem>();

        [global::ProtoBuf.ProtoMember(3, Name=@"attrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<common.AttriTypeValueItem> attrList
        {
            get { return _attrList; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
