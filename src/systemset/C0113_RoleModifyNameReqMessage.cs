/*
 * Sends a single optional string, roleName, at tag 1. If it holds its default or is null, the
 * message encodes to zero bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace systemset
{
    [ProtoContract(Name=@"C0113_RoleModifyNameReqMessage")]
    [global::System.Serializable]
    public partial class C0113_RoleModifyNameReqMessage : IExtensible
    {
        public C0113_RoleModifyNameReqMessage() {}

        private string _roleName = "";

        /// <summary>
        /// Key byte 0x0A (1 shifted left by 3, wire type 2), then the UTF-8 length and bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
