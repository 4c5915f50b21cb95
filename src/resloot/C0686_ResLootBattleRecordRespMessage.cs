/*
 * Response message listing common.BattleRecordItem entries under tag 1 together with an integer
 * revengeCost under tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace resloot
{
    [global::System.Serializable, ProtoContract(Name="C0686_ResLootBattleRecordRespMessage")]
    public class C0686_ResLootBattleRecordRespMessage : IExtensible
    {
        /// <summary>
        /// Tag 1 repeated field; the getter exposes this one list, so adding to it is the only way
        /// to populate the records.
        /// </summary>
        private readonly List<common.BattleRecordItem> _recordItems = new List<common.BattleRecordItem>();
        private int _revengeCost;
        [ProtoMember(1, Name="recordItems", DataFormat=DataFormat.Default)]
        public List<common.BattleRecordItem> recordItems
        {
            get { return this._recordItems; }
        }
        /// <summary>
        /// A revengeCost of 0 matches the default and is left out of the output.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired=false, Name="revengeCost", DataFormat=DataFormat.TwosComplement)]
        public int revengeCost
        {
            get { return this._revengeCost; }
            set { this._revengeCost = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
