/*
 * Response message for a movement update: a roleId under tag 1, position and direction floats
 * under tags 2 to 5, and a result integer with info text under tags 6 and 7. It has the same float
 * fields as C1351_SceneSyncMoveReqMessage, but each is one tag higher because roleId takes tag 1.
 * The two types therefore cannot decode each other's bytes field for field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace scene
{
    [global::System.Serializable, ProtoContract(Name="C1351_SceneSyncMoveRespMessage")]
    public class C1351_SceneSyncMoveRespMessage : IExtensible
    {
        private int _roleId;
        private float _posX;
        private float _posY;
        private float _dirX;
        private float _dirY;
        /// <summary>
        /// result and info sit after the movement fields at tags 6 and 7; both are skipped on write
        /// when left at 0 and the empty string.
        /// </summary>
        private int _result;
        /// <summary>
        /// Empty by default, matching DefaultValue(""), so no tag 7 is written unless text is set.
        /// </summary>
        private string _info = string.Empty;
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="roleId", DataFormat=DataFormat.TwosComplement)]
        public int roleId
        {
            get { return this._roleId; }
            set { this._roleId = value; }
        }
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
        [DefaultValue(0)]
        [ProtoMember(6, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result
        {
            get { return this._result; }
            set { this._result = value; }
        }
        [DefaultValue("")]
        [ProtoMember(7, IsRequired=false, Name="info", DataFormat=DataFormat.Default)]
        public string info
        {
            get { return this._info; }
            set { this._info = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
