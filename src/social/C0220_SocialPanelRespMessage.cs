/*
 * Answers the social panel request with an integer maxNum at tag 1 and a string signature at tag
 * 2. Both are optional, and values equal to their defaults are not written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace social
{
    [ProtoContract(Name=@"C0220_SocialPanelRespMessage")]
    [global::System.Serializable]
    public partial class C0220_SocialPanelRespMessage : IExtensible
    {
        public C0220_SocialPanelRespMessage() {}

        private int _maxNum = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxNum
        {
            get { return _maxNum; }
            set { _maxNum = value; }
        }

        private string _signature = "";

        /// <summary>
        /// signature starts at the same default as the DefaultValueAttribute, so an unset value is
        /// omitted. A null set by a caller is also skipped on write and does not reach the
        /// receiver.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
