/*
 * Protobuf-net contract with a videoId string at tag 1 and an eventType int at tag 2. Both are
 * optional and are left off the wire at their defaults.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0559_ArenaVideoReqMessage")]
    [global::System.Serializable]
    public partial class C0559_ArenaVideoReqMessage : IExtensible
    {
        public C0559_ArenaVideoReqMessage() {}

        /// <summary>
        /// A videoId string at tag 1 also appears in the C0560 share, C0561 comment, C0562
        /// comment-list and C0563 praise request contracts.
        /// </summary>
        private string _videoId = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"videoId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string videoId
        {
            get { return _videoId; }
            set { _videoId = value; }
        }

        /// <summary>
        /// eventType is at tag 2 here, while the C0553 request carries it at tag 1.
        /// </summary>
        private int _eventType = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
