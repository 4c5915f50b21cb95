/*
 * Carries a repeated list of battle_report.ReportInfoItem at tag 1 and an optional string last at
 * tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_invite
{
    [ProtoContract(Name=@"C1875_PvpInviteReportListRespMessage")]
    [global::System.Serializable]
    public partial class C1875_PvpInviteReportListRespMessage : IExtensible
    {
        public C1875_PvpInviteReportListRespMessage() {}

        /// <summary>
        /// The list is readonly and has no setter. Callers fill it with Add, and protobuf-net
        /// appends decoded items to this same instance, so it is never null.
        /// </summary>
        private readonly List<battle_report.ReportInfoItem> _reportList = new List<battle_report.ReportInfoItem>();

        /// <summary>
        /// This member has no IsRequired or default because it is repeated. Each element is written
        /// as its own length-delimited entry under tag 1, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"reportList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<battle_report.ReportInfoItem> reportList
        {
            get { return _reportList; }
        }

        private string _last = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string last
        {
            get { return _last; }
            set { _last = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
