/*
 * Pairs an optional int roleId at tag 1 with an optional nested common.RoleStateItem at tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace scene
{
    [ProtoContract(Name=@"C1355_SceneStateInfoRespMessage")]
    [global::System.Serializable]
    public partial class C1355_SceneStateInfoRespMessage : IExtensible
    {
        public C1355_SceneStateInfoRespMessage() {}

        private int _roleId = default(int);

        /// <summary>
        /// A roleId of 0 is omitted on write and reads back as 0, the same as an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// Starts null and stays null after decoding unless tag 2 was present. protobuf-net writes
        /// nothing for a null reference, so readers must null-check stateItem before using it.
        /// </summary>
        private common.RoleStateItem _stateItem = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public common.RoleStateItem stateItem
        {
            get { return _stateItem; }
            set { _stateItem = value; }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
