/*
 * Response message carrying an integer result, a text info and an optional rival entry, each
 * written under its protobuf tag only when it differs from its declared default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace resloot
{
    [global::System.Serializable, ProtoContract(Name="C0683_ResLootRevengeStartRespMessage")]
    public class C0683_ResLootRevengeStartRespMessage : IExtensible
    {
        private int _result;
        /// <summary>
        /// Starts empty to match DefaultValue(""), so a response that never sets info sends no tag
        /// 2 at all.
        /// </summary>
        private string _info = string.Empty;
        /// <summary>
        /// Null until set or read from tag 3, and a null value is not written, so consumers must
        /// handle its absence.
        /// </summary>
        private hero.ArenaRoleItem _rivalItem;
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result
        {
            get { return this._result; }
            set { this._result = value; }
        }
        [DefaultValue("")]
        [ProtoMember(2, IsRequired=false, Name="info", DataFormat=DataFormat.Default)]
        public string info
        {
            get { return this._info; }
            set { this._info = value; }
        }
        [DefaultValue(null)]
        [ProtoMember(3, IsRequired=false, Name="rivalItem", DataFormat=DataFormat.Default)]
        public hero.ArenaRoleItem rivalItem
        {
            get { return this._rivalItem; }
            set { this._rivalItem = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
