/*
 * Message carrying a single SceneRoleItem under tag 1, the same item type listed in
 * C1350_SceneEnterRespMessage.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace scene
{
    [global::System.Serializable, ProtoContract(Name="C1354_SceneRoleEnterNotifyRespMessage")]
    public class C1354_SceneRoleEnterNotifyRespMessage : IExtensible
    {
        /// <summary>
        /// Null until set or decoded; with DefaultValue(null) a null roleItem is left out, so
        /// receivers must allow for it being absent.
        /// </summary>
        private SceneRoleItem _roleItem;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired=false, Name="roleItem", DataFormat=DataFormat.Default)]
        public SceneRoleItem roleItem
        {
            get { return this._roleItem; }
            set { this._roleItem = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
