/*
 * Holds one optional string, last, at tag 1. An empty value is skipped on write and restored from
 * the field initializer on read. C1875_PvpInviteReportListRespMessage also declares a string named
 * last, but at tag 2, so moving the value between them has to go through the properties, not the
 * tags.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace pvp_invite
{
    [ProtoContract(Name=@"C1875_PvpInviteReportListReqMessage")]
    [global::System.Serializable]
    public partial class C1875_PvpInviteReportListReqMessage : IExtensible
    {
        public C1875_PvpInviteReportListReqMessage() {}

        private string _last = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"last", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
