/*
 * Response message naming a role by roleId under tag 1 and giving its position and direction
 * floats under tags 2 to 5. Its layout matches the first five tags of
 * C1351_SceneSyncMoveRespMessage, without result or info.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace scene
{
    [global::System.Serializable, ProtoContract(Name="C1352_SceneSyncStopRespMessage")]
    public class C1352_SceneSyncStopRespMessage : IExtensible
    {
        /// <summary>
        /// Varint under TwosComplement; a roleId of 0 is not written and decodes as 0.
        /// </summary>
        private int _roleId;
        private float _posX;
        private float _posY;
        private float _dirX;
        private float _dirY;
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="roleId", DataFormat=DataFormat.TwosComplement)]
        public int roleId
        {
            get { return this._roleId; }
            set { this._roleId = value; }
        }
        /// <summary>
        /// Float written as a four-byte fixed value; 0F is skipped because of the DefaultValue.
        /// </summary>
        [DefaultValue(0F)]
        [ProtoMember(2, IsRequired=false, Name="posX", DataFormat=DataFormat.FixedSize)]
        public float posX
        {
            get { return this._posX; }
            set { this._posX = value; }
        }
        [DefaultValue(0F)]
        [ProtoMember(3, IsRequired=false, Name="posY", DataFormat=DataFormat.FixedSize)]
        public float posY
        {
            get { return this._posY; }
            set { this._posY = value; }
        }
        /// <summary>
        /// dirX and dirY follow at tags 4 and 5 with the same encoding and default rules as the
        /// position.
        /// </summary>
        [DefaultValue(0F)]
        [ProtoMember(4, IsRequired=false, Name="dirX", DataFormat=DataFormat.FixedSize)]
        public float dirX
        {
            get { return this._dirX; }
            set { this._dirX = value; }
        }
        [DefaultValue(0F)]
        [ProtoMember(5, IsRequired=false, Name="dirY", DataFormat=DataFormat.FixedSize)]
        public float dirY
        {
            get { return this._dirY; }
            set { this._dirY = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
