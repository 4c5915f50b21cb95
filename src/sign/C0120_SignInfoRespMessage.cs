/*
 * Answers the sign-in info request with six integer fields and one nested
 * operate_active.ActiveShowItem, mapped to tags 1 to 7. Each scalar defaults to zero and showItem
 * defaults to null. protobuf-net omits fields left at these defaults, so a reader cannot tell an
 * absent field from one sent as zero or null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace sign
{
    [ProtoContract(Name=@"C0120_SignInfoRespMessage")]
    [global::System.Serializable]
    public partial class C0120_SignInfoRespMessage : IExtensible
    {
        public C0120_SignInfoRespMessage() {}

        private int _status = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        private int _days = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int days
        {
            get { return _days; }
            set { _days = value; }
        }

        private int _month = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int month
        {
            get { return _month; }
            set { _month = value; }
        }

        private long _serverStartDate = default(long);

        /// <summary>
        /// Tag 4 holds a 64-bit varint with key byte 0x20. Because the property is a long, values
        /// outside the int range come through without truncation.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"serverStartDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long serverStartDate
        {
            get { return _serverStartDate; }
            set { _serverStartDate = value; }
        }

        private operate_active.ActiveShowItem _showItem = null;

        /// <summary>
        /// Tag 5 is written as a length-prefixed nested message with key byte 0x2A (5 shifted left
        /// by 3, wire type 2). A null showItem writes nothing, and if the tag is absent on read the
        /// property stays null, so callers must check it before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"showItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public operate_active.ActiveShowItem showItem
        {
            get { return _showItem; }
            set { _showItem = value; }
        }

        private int _totalDays = default(int);

        /// <summary>
        /// Tags 6 and 7 continue the numbering. A new field needs an unused tag so that readers
        /// without it skip the field instead of misreading it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"totalDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int totalDays
        {
            get { return _totalDays; }
            set { _totalDays = value; }
        }

        private int _totalRecvAwardDays = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"totalRecvAwardDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int totalRecvAwardDays
        {
            get { return _totalRecvAwardDays; }
            set { _totalRecvAwardDays = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
