/*
 * Request message reporting a finished battle: an integer battleResult, a summed score and a
 * sceneId string under tags 1 to 3, plus two lists of common.BattleVideoRoundItem under tags 4 and
 * 5. The two lists are separate repeated fields, so items in one never mix with the other when
 * decoded. Neither list has a setter, so each one is filled in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace resloot
{
    [global::System.Serializable, ProtoContract(Name="C0684_ResLootRevengeEndReqMessage")]
    public class C0684_ResLootRevengeEndReqMessage : IExtensible
    {
        /// <summary>
        /// Tag 4; every element is written as its own length-prefixed entry, and a decoder appends
        /// to this existing list instead of replacing it.
        /// </summary>
        private readonly List<common.BattleVideoRoundItem> _roundItems = new List<common.BattleVideoRoundItem>();
        private readonly List<common.BattleVideoRoundItem> _secondRoundItems = new List<common.BattleVideoRoundItem>();
        private int _battleResult;
        private int _sumBattleScore;
        /// <summary>
        /// Initialized to empty so the DefaultValue("") check skips tag 3 when sceneId is never
        /// set.
        /// </summary>
        private string _sceneId = string.Empty;
        [ProtoMember(4, Name="roundItems", DataFormat=DataFormat.Default)]
        public List<common.BattleVideoRoundItem> roundItems
        {
            get { return this._roundItems; }
        }
        [ProtoMember(5, Name="secondRoundItems", DataFormat=DataFormat.Default)]
        public List<common.BattleVideoRoundItem> secondRoundItems
        {
            get { return this._secondRoundItems; }
        }
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="battleResult", DataFormat=DataFormat.TwosComplement)]
        public int battleResult
        {
            get { return this._battleResult; }
            set { this._battleResult = value; }
        }
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired=false, Name="sumBattleScore", DataFormat=DataFormat.TwosComplement)]
        public int sumBattleScore
        {
            get { return this._sumBattleScore; }
            set { this._sumBattleScore = value; }
        }
        [DefaultValue("")]
        [ProtoMember(3, IsRequired=false, Name="sceneId", DataFormat=DataFormat.Default)]
        public string sceneId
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
