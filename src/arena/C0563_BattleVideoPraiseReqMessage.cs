/*
 * Protobuf-net contract with one optional videoId string at tag 1, encoded byte for byte the same
 * as the C0562 comment-list request.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0563_BattleVideoPraiseReqMessage")]
    [global::System.Serializable]
    public partial class C0563_BattleVideoPraiseReqMessage : IExtensible
    {
        public C0563_BattleVideoPraiseReqMessage() {}

        /// <summary>
        /// Empty by default and then not written, so an instance with no videoId serializes to zero
        /// bytes unless it holds unknown fields.
        /// </summary>
        private string _videoId = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"videoId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string videoId
        {
            get { return _videoId; }
            set { _videoId = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
