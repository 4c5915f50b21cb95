/*
 * Response message for the end of a battle, holding result and info under tags 1 and 2, an integer
 * lootResult under tag 3 and a list of common.AttriTypeValueItem under tag 4. Property order in
 * the class differs from tag order, which has no effect on the wire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace resloot
{
    [global::System.Serializable, ProtoContract(Name="C0684_ResLootRevengeEndRespMessage")]
    public class C0684_ResLootRevengeEndRespMessage : IExtensible
    {
        /// <summary>
        /// Readonly list created up front, so lootResItems is never null even when the payload has
        /// no tag 4 entries; consumers can iterate it without a null check.
        /// </summary>
        private readonly List<common.AttriTypeValueItem> _lootResItems = new List<common.AttriTypeValueItem>();
        private int _result;
        private int _lootResult;
        private string _info = string.Empty;
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result
        {
            get { return this._result; }
            set { this._result = value; }
        }
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired=false, Name="lootResult", DataFormat=DataFormat.TwosComplement)]
        public int lootResult
        {
            get { return this._lootResult; }
            set { this._lootResult = value; }
        }
        [DefaultValue("")]
        [ProtoMember(2, IsRequired=false, Name="info", DataFormat=DataFormat.Default)]
        public string info
        {
            get { return this._info; }
            set { this._info = value; }
        }
        [ProtoMember(4, Name="lootResItems", DataFormat=DataFormat.Default)]
        public List<common.AttriTypeValueItem> lootResItems
        {
            get { return this._lootResItems; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
