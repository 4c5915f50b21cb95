/*
 * Message pairing a roleId under tag 1 with an integer list liveheroTids under tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace scene
{
    [global::System.Serializable, ProtoContract(Name="C1353_SceneLiveHeroTidRespMessage")]
    public class C1353_SceneLiveHeroTidRespMessage : IExtensible
    {
        /// <summary>
        /// Never null and starts empty; each integer is a separate tag 2 varint, and an empty list
        /// sends nothing for tag 2.
        /// </summary>
        private readonly List<int> _liveheroTids = new List<int>();
        private int _roleId;
        [ProtoMember(2, Name="liveheroTids", DataFormat=DataFormat.TwosComplement)]
        public List<int> liveheroTids
        {
            get { return this._liveheroTids; }
        }
        /// <summary>
        /// Declared after the list but tagged 1; the tag number, not source order, identifies it.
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
