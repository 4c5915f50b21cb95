/*
 * Requests use of a statue, sending statueId, quality and title as optional integers at tags 1, 2
 * and 3. Zero values are skipped on write and read back as zero. With statueId 4, quality 0 and
 * title 1, only tags 1 and 3 appear, as the byte pairs 0x08 0x04 and 0x18 0x01.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace statue
{
    [ProtoContract(Name=@"C1033_UseStatueReqMessage")]
    [global::System.Serializable]
    public partial class C1033_UseStatueReqMessage : IExtensible
    {
        public C1033_UseStatueReqMessage() {}

        private int _statueId = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"statueId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int statueId
        {
            get { return _statueId; }
            set { _statueId = value; }
        }

        private int _quality = default(int);

        /// <summary>
        /// Tag 2 with key byte 0x10. The layout matches the enable request, so both must keep the
        /// same tag numbers if they are to stay interchangeable.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        private int _title = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int title
        {
            get { return _title; }
            set { _title = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
