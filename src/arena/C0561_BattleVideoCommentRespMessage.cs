/*
 * Protobuf-net contract with an int named status at tag 1 and an info string at tag 2. Field names
 * do not affect the binary encoding, so on the wire it matches the C0558 response, which has
 * result and info at the same tags and formats.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace arena
{
    [ProtoContract(Name=@"C0561_BattleVideoCommentRespMessage")]
    [global::System.Serializable]
    public partial class C0561_BattleVideoCommentRespMessage : IExtensible
    {
        public C0561_BattleVideoCommentRespMessage() {}

        /// <summary>
        /// Left at 0 it is not written, so a receiver sees 0 both when 0 was sent and when the
        /// field was absent.
        /// </summary>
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

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
