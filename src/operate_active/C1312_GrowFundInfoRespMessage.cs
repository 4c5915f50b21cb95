/*
 * Declares the grow-fund info response and the GrowFundAwardItem entries it lists. The response
 * combines two scalar ints, two repeated award lists, an optional ActiveShowItem, three more
 * strings plus introduction, and a minVipLevel, numbered 1 to 10 in declaration order. Each
 * scalar, string and nested field is skipped when it equals its DefaultValue, and its initializer
 * restores that same value when it is absent, so defaults round-trip unchanged. The repeated
 * fields are read-only list properties that the deserializer fills in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace operate_active
{
    [Serializable, ProtoContract(Name = @"C1312_GrowFundInfoRespMessage")]
    public class C1312_GrowFundInfoRespMessage : IExtensible
    {
        public C1312_GrowFundInfoRespMessage() { }

        private int _wholeBuyNum = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"wholeBuyNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int wholeBuyNum
        {
            get { return _wholeBuyNum; }
            set { _wholeBuyNum = value; }
        }

        private int _buyState = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"buyState", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int buyState
        {
            get { return _buyState; }
            set { _buyState = value; }
        }

        /// <summary>
        /// Getter-only and created at construction, so it is never null. An empty list writes
        /// nothing for tag 3, and merging another payload into an existing instance appends
        /// elements instead of replacing them.
        /// </summary>
        private readonly System.Collections.Generic.List<OperateAwardItem> _welfateCondsAwards = new System.Collections.Generic.List<OperateAwardItem>();
        [ProtoMember(3, Name = @"welfateCondsAwards", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<OperateAwardItem> welfateCondsAwards
        {
            get { return _welfateCondsAwards; }
        }

        /// <summary>
        /// Follows the same in-place list rule as tag 3, but its elements are GrowFundAwardItem
        /// rather than OperateAwardItem, so the two award tables carry different fields per entry.
        /// </summary>
        private readonly System.Collections.Generic.List<GrowFundAwardItem> _condAwards = new System.Collections.Generic.List<GrowFundAwardItem>();
        [ProtoMember(4, Name = @"condAwards", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<GrowFundAwardItem> condAwards
        {
            get { return _condAwards; }
        }

        /// <summary>
        /// Nested sub-message that is left null when the sender omits it, so callers must
        /// null-check it before reading activeItem or the dates.
        /// </summary>
        private ActiveShowItem _showItem = null;
        [ProtoMember(5, IsRequired = false, Name = @"showItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ActiveShowItem showItem
        {
            get { return _showItem; }
            set { _showItem = value; }
        }

        private string _introduction = System.String.Empty;
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"introduction", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string introduction
        {
            get { return _introduction; }
            set { _introduction = value; }
        }

        /// <summary>
        /// Tags 7 to 9 are three independent optional strings; each empty value is left off the
        /// wire, so a reader cannot tell an empty string from one the sender never set.
        /// </summary>
        private string _addActiveName = String.Empty;
        [ProtoMember(7, IsRequired = false, Name = @"addActiveName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string addActiveName
        {
            get { return _addActiveName; }
            set { _addActiveName = value; }
        }

        private string _addTitle = String.Empty;
        [ProtoMember(8, IsRequired = false, Name = @"addTitle", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string addTitle
        {
            get { return _addTitle; }
            set { _addTitle = value; }
        }

        private string _addIntroduction = String.Empty;
        [ProtoMember(9, IsRequired = false, Name = @"addIntroduction", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string addIntroduction
        {
            get { return _addIntroduction; }
            set { _addIntroduction = value; }
        }

        /// <summary>
        /// Encoded as a plain varint via TwosComplement: a value such as 5 takes one byte, while a
        /// negative value would take ten.
        /// </summary>
        private int _minVipLevel = default(int);
        [ProtoMember(10, IsRequired = false, Name = @"minVipLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minVipLevel
        {
            get { return _minVipLevel; }
            set { _minVipLevel = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One entry of condAwards in C1312_GrowFundInfoRespMessage: an int condition, a gold amount, a
    /// text description and a status, at tags 1 to 4.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GrowFundAwardItem")]
    public class GrowFundAwardItem : IExtensible
    {
        public GrowFundAwardItem() { }

        /// <summary>
        /// Has no initializer, but an int field already starts at 0, which equals its DefaultValue,
        /// so an omitted condValue still reads back as 0.
        /// </summary>
        private int _condValue;
        [ProtoMember(1, IsRequired = false, Name = @"condValue", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int condValue
        {
            get
            {
                return this._condValue;
            }
            set
            {
                this._condValue = value;
            }
        }

        private int _rewardGold = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"rewardGold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rewardGold
        {
            get { return _rewardGold; }
            set { _rewardGold = value; }
        }

        private string _condDesc = String.Empty;
        [ProtoMember(3, IsRequired = false, Name = @"condDesc", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string condDesc
        {
            get { return _condDesc; }
            set { _condDesc = value; }
        }

        private int _rewardStatus = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"rewardStatus", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rewardStatus
        {
            get { return _rewardStatus; }
            set { _rewardStatus = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
