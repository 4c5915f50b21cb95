/*
 * Response message giving a sceneId under tag 1 and SceneRoleItem entries, defined in
 * SceneRoleItem.cs, under tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace scene
{
    [global::System.Serializable, ProtoContract(Name="C1350_SceneEnterRespMessage")]
    public class C1350_SceneEnterRespMessage : IExtensible
    {
        /// <summary>
        /// Each SceneRoleItem is a nested message with its own tags 1 to 10; this outer list is
        /// never null and starts empty.
        /// </summary>
        private readonly List<SceneRoleItem> _roleItem = new List<SceneRoleItem>();
        private int _sceneId;
        [ProtoMember(2, Name="roleItem", DataFormat=DataFormat.Default)]
        public List<SceneRoleItem> roleItem
        {
            get { return this._roleItem; }
        }
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="sceneId", DataFormat=DataFormat.TwosComplement)]
        public int sceneId
        {
            get { return this._sceneId; }
            set { this._sceneId = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
