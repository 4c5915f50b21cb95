/*
 * Contains no fields, so its encoding is zero bytes and only the message type conveys the request.
 * Unknown incoming tags are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace sign
{
    [ProtoContract(Name=@"C0122_MonthSignTotalRewardReqMessage")]
    [global::System.Serializable]
    public partial class C0122_MonthSignTotalRewardReqMessage : IExtensible
    {
        public C0122_MonthSignTotalRewardReqMessage() {}

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
