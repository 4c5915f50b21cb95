/*
 * Declares three shared sub-messages used by the operate_active responses: OperateActiveItem,
 * ActiveShowItem and OperateAwardItem. OperateActiveItem is the entry returned in the activity
 * list and is also nested inside ActiveShowItem, which the first-pay, grow-fund and limit-draw
 * info responses embed. OperateAwardItem supplies their condition award entries. Each field is
 * optional, dropped from the wire when it equals its DefaultValue, and restored to that value by
 * its initializer when absent. Tag numbers are the wire contract, so renaming a property is
 * harmless but renumbering one breaks peers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace operate_active
{
	/// <summary>
	/// 运营活动开放入口
	/// </summary>
    [Serializable, ProtoContract(Name=@"OperateActiveItem")]
	public class OperateActiveItem : IExtensible
	{
		public OperateActiveItem() {}
		
		/// <summary>
		/// Tag 1; an activeId of 0 is not written, so a receiver cannot tell 0 apart from a missing
		/// id.
		/// </summary>
		private int _activeId;
        [ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }

        /// <summary>
        /// The DefaultValue attribute sits above ProtoMember here; attribute order has no effect,
        /// and the field still uses tag 2.
        /// </summary>
        private int _activeType;
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"activeType", DataFormat = DataFormat.TwosComplement)]
        public int activeType
        {
            get { return _activeType; }
            set { _activeType = value; }
        }

        private int _status;
        [ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Starts as String.Empty to match DefaultValue(""), so an omitted name reads back as empty
        /// instead of null.
        /// </summary>
        private string _activeName = String.Empty;
        [ProtoMember(4, IsRequired = false, Name=@"activeName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string activeName
        {
            get { return _activeName; }
            set { _activeName = value; }
        }

        private int _icon;
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"icon", DataFormat = DataFormat.TwosComplement)]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        private int _hintType;
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"hintType", DataFormat = DataFormat.TwosComplement)]
        public int hintType
        {
            get { return _hintType; }
            set { _hintType = value; }
        }

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
    /// <summary>
    /// Bundles an OperateActiveItem with display text, a startDate and endDate pair, and
    /// countExpired, at tags 1 to 6.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ActiveShowItem")]
	public class ActiveShowItem : IExtensible
	{
		public ActiveShowItem() {}
		
		/// <summary>
		/// Nested OperateActiveItem with no initializer, so it is null unless the sender included
		/// tag 1; readers must check it.
		/// </summary>
		private OperateActiveItem _activeItem;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public OperateActiveItem activeItem
        {
            get { return _activeItem; }
            set { _activeItem = value; }
        }

        private string _title = String.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _activeDesc = String.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"activeDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string activeDesc
        {
            get { return _activeDesc; }
            set { _activeDesc = value; }
        }

		/// <summary>
		/// A signed 64-bit value sent as a TwosComplement varint. The code attaches no unit to it,
		/// and nothing here checks that it precedes endDate.
		/// </summary>
		private long _startDate;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long startDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        private long _endDate;
        [DefaultValue(default(long))]
        [ProtoMember(5, IsRequired = false, Name = @"endDate", DataFormat = DataFormat.TwosComplement)]
        public long endDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        /// <summary>
        /// Plain int at tag 6; this class enforces no relation between it and startDate or endDate.
        /// </summary>
        private int _countExpired;
        [ProtoMember(6, IsRequired = false, Name=@"countExpired", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int countExpired
        {
            get { return _countExpired; }
            set { _countExpired = value; }
        }

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"OperateAwardItem")]
    public class OperateAwardItem : ProtoBuf.IExtensible
    {
        public OperateAwardItem()
        {
        }

        /// <summary>
        /// Condition value at tag 1; with no initializer it starts at 0, which matches its
        /// DefaultValue.
        /// </summary>
        private int _condValue;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"condValue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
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

        /// <summary>
        /// Getter-only lists created with the object. They are never null, are written as one tag-2
        /// or tag-3 record per element, and are appended to in place when a payload is merged into
        /// an existing instance.
        /// </summary>
        private readonly System.Collections.Generic.List<common.AttriTypeValueItem> _attrList = new System.Collections.Generic.List<common.AttriTypeValueItem>();
        [ProtoBuf.ProtoMember(2, Name = @"attrList", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<common.AttriTypeValueItem> attrList
        {
            get
            {
                return this._attrList;
            }
        }

        private readonly System.Collections.Generic.List<common.GoodsItem> _goodsList = new System.Collections.Generic.List<common.GoodsItem>();
        [ProtoBuf.ProtoMember(3, Name = @"goodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<common.GoodsItem> goodsList
        {
            get
            {
                return this._goodsList;
            }
        }

        /// <summary>
        /// Uses the fully qualified System.String.Empty; the default is still the empty string, so
        /// an empty condDesc is not sent.
        /// </summary>
        private string _condDesc = System.String.Empty;
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"condDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string condDesc
        {
            get
            {
                return this._condDesc;
            }
            set
            {
                this._condDesc = value;
            }
        }

        /// <summary>
        /// Same int encoding as condValue; a 0 status is omitted and reads back as 0.
        /// </summary>
        private int _rewardStatus;
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"rewardStatus", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int rewardStatus
        {
            get
            {
                return this._rewardStatus;
            }
            set
            {
                this._rewardStatus = value;
            }
        }

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Written as an explicit block but behaves like the one-line form in the other classes: it
        /// stores fields with unknown tags so they survive re-serialization.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
