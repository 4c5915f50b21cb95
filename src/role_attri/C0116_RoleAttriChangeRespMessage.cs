/*
 * Message carrying a roleId under tag 1 and a list of common.AttriTypeValueItem under tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace role_attri
{
    [global::System.Serializable, ProtoContract(Name="C0116_RoleAttriChangeRespMessage")]
    public class C0116_RoleAttriChangeRespMessage : IExtensible
    {
        /// <summary>
        /// Readonly and get-only, so deserialization adds decoded items to this list; if the same
        /// instance is merged into again, it holds items from both payloads.
        /// </summary>
        private readonly List<common.AttriTypeValueItem> _items = new List<common.AttriTypeValueItem>();
        private int _roleId;
        [ProtoMember(2, Name="items", DataFormat=DataFormat.Default)]
        public List<common.AttriTypeValueItem> items
        {
            get { return this._items; }
        }
        /// <summary>
        /// A roleId of 0 is skipped on write because it equals the DefaultValue.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="roleId", DataFormat=DataFormat.TwosComplement)]
        public int roleId
        {
            get { return this._roleId; }
            set { this._roleId = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
