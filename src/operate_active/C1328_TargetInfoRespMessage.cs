/*
 * Builds a nested protobuf-net reply in which C1328_TargetInfoRespMessage holds a list of
 * TargetInfoItem, and each of those holds a list of TargetCondItem. The reply also carries a list
 * of TargetCondTagItem, optional OperateActiveItem and ActiveShowItem messages and two integer
 * counters. TargetCondItem carries per-condition integers, two reward lists of common.GoodsItem
 * and common.AttriTypeValueItem, and optional forward.ForwardItem and recvPayAttr messages.
 * Serialization walks this graph depth first, writing each nested item as a length-prefixed
 * sub-message.
 */
namespace operate_active
{
	using System;
	using global::System.Collections.Generic;
	using ProtoBuf = global::ProtoBuf;
	using global::System.Diagnostics;
	
	#region Messages
	
	/// <summary>
	/// One condition of a target: ten fields at tags 1 to 10, mixing scalar ints, a string, two
	/// repeated reward lists and two optional sub-messages.
	/// </summary>
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"TargetCondItem")]
	public class TargetCondItem : ProtoBuf.IExtensible
	{
		/// <summary>
		/// The reward request and response contracts also carry a condIndex field next to targetId,
		/// so a value from here can be sent back in those messages unchanged.
		/// </summary>
		private int _condIndex;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"condIndex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int condIndex
		{
			get { return _condIndex ; }
			set { _condIndex = value; }
		}	
		
		private int _condType;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"condType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int condType
		{
			get { return _condType ; }
			set { _condType = value; }
		}	
		
		private int _condValue;
		/// <summary>
		/// condValue and curValue are independent ints, and nothing here keeps curValue within
		/// condValue. For example, curValue 7 with condValue 5 serializes unchanged.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"condValue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int condValue
		{
			get { return _condValue ; }
			set { _condValue = value; }
		}	
		
		private string _condDesc = string.Empty;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"condDesc", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string condDesc
		{
			get { return _condDesc ; }
			set { _condDesc = value; }
		}	
		
		private int _curValue;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"curValue", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int curValue
		{
			get { return _curValue ; }
			set { _curValue = value; }
		}	
		
		/// <summary>
		/// The repeated reward lists at tags 6 and 7 are getter-only and are filled by Add or by
		/// the decoder appending. An empty list adds nothing to the message.
		/// </summary>
		private readonly List<common.GoodsItem> _goodsItems = new List<common.GoodsItem>();
		[ProtoBuf.ProtoMember(6, Name = @"goodsItems", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<common.GoodsItem> goodsItems
		{
			get { return _goodsItems; }
		}
		
		private readonly List<common.AttriTypeValueItem> _attrItems = new List<common.AttriTypeValueItem>();
		[ProtoBuf.ProtoMember(7, Name = @"attrItems", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<common.AttriTypeValueItem> attrItems
		{
			get { return _attrItems; }
		}
			
		private int _state;
		/// <summary>
		/// state is 0 by default and omitted when 0, so a missing state and a state of 0 decode the
		/// same.
		/// </summary>
		[ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int state
		{
			get { return _state ; }
			set { _state = value; }
		}	
		
		private forward.ForwardItem _forwardItem = default(forward.ForwardItem);
		/// <summary>
		/// forwardItem and recvPayAttr are optional nested messages that default to null. They are
		/// written only when set and stay null after decode if absent.
		/// </summary>
		[ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"forwardItem", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public forward.ForwardItem forwardItem
		{
			get { return _forwardItem ; }
			set { _forwardItem = value; }
		}	
		
		private common.AttriTypeValueItem _recvPayAttr = default(common.AttriTypeValueItem);
		[ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"recvPayAttr", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public common.AttriTypeValueItem recvPayAttr
		{
			get { return _recvPayAttr ; }
			set { _recvPayAttr = value; }
		}	
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Groups a targetId with its list of TargetCondItem entries, the display strings targetName
	/// and targetDesc, and an openStatus integer.
	/// </summary>
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"TargetInfoItem")]
	public class TargetInfoItem : ProtoBuf.IExtensible
	{
		private int _targetId;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"targetId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int targetId
		{
			get { return _targetId ; }
			set { _targetId = value; }
		}	
		
		private readonly List<TargetCondItem> _condItems = new List<TargetCondItem>();
		/// <summary>
		/// condItems keeps list order across serialization, so positions match the order the sender
		/// added conditions. condIndex is a separate field and is not derived from that position.
		/// </summary>
		[ProtoBuf.ProtoMember(2, Name = @"condItems", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<TargetCondItem> condItems
		{
			get { return _condItems; }
		}
		
		private string _targetName = string.Empty;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"targetName", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string targetName
		{
			get { return _targetName ; }
			set { _targetName = value; }
		}	
		
		private string _targetDesc = string.Empty;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"targetDesc", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string targetDesc
		{
			get { return _targetDesc ; }
			set { _targetDesc = value; }
		}	
		
		private int _openStatus;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"openStatus", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int openStatus
		{
			get { return _openStatus ; }
			set { _openStatus = value; }
		}	
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Describes a condition tag with condType, condTagName, compare and priority at tags 1 to 4;
	/// this contract has no list fields.
	/// </summary>
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"TargetCondTagItem")]
	public class TargetCondTagItem : ProtoBuf.IExtensible
	{
		private int _condType;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"condType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int condType
		{
			get { return _condType ; }
			set { _condType = value; }
		}	
		
		private string _condTagName = string.Empty;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"condTagName", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string condTagName
		{
			get { return _condTagName ; }
			set { _condTagName = value; }
		}	
		
		private int _compare;
		/// <summary>
		/// compare and priority are plain ints and no ordering is applied here. The condTagItems
		/// list keeps the sender's order whatever the priority values are.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"compare", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int compare
		{
			get { return _compare ; }
			set { _compare = value; }
		}	
		
		private int _priority;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"priority", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int priority
		{
			get { return _priority ; }
			set { _priority = value; }
		}	
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Top-level reply: targetItems at tag 1 and condTagItems at tag 6 are repeated, tags 2 and 3
	/// are optional sub-messages, and tags 4 and 5 are integer counters.
	/// </summary>
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"C1328_TargetInfoRespMessage")]
	public class C1328_TargetInfoRespMessage : ProtoBuf.IExtensible
	{
		private readonly List<TargetInfoItem> _targetItems = new List<TargetInfoItem>();
		[ProtoBuf.ProtoMember(1, Name = @"targetItems", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<TargetInfoItem> targetItems
		{
			get { return _targetItems; }
		}
			
		private OperateActiveItem _operateActiveItem = default(OperateActiveItem);
		/// <summary>
		/// operateActiveItem and showItem are null until set. A reply without them decodes with
		/// both null, so readers need a null check.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"operateActiveItem", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public OperateActiveItem operateActiveItem
		{
			get { return _operateActiveItem ; }
			set { _operateActiveItem = value; }
		}	
		
		private ActiveShowItem _showItem = default(ActiveShowItem);
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"showItem", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public ActiveShowItem showItem
		{
			get { return _showItem ; }
			set { _showItem = value; }
		}	
		
		private int _existDoneNumAward;
		/// <summary>
		/// existDoneNumAward and doneAwardStatus are independent optional ints and are omitted when
		/// 0.
		/// </summary>
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"existDoneNumAward", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int existDoneNumAward
		{
			get { return _existDoneNumAward ; }
			set { _existDoneNumAward = value; }
		}	
		
		private int _doneAwardStatus;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"doneAwardStatus", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int doneAwardStatus
		{
			get { return _doneAwardStatus ; }
			set { _doneAwardStatus = value; }
		}	
		
		private readonly List<TargetCondTagItem> _condTagItems = new List<TargetCondTagItem>();
		/// <summary>
		/// condTagItems follows the scalars at tag 6. Tag numbers, not declaration order, decide
		/// the wire identity, so moving this member leaves the format alone but renumbering it
		/// breaks it.
		/// </summary>
		[ProtoBuf.ProtoMember(6, Name = @"condTagItems", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<TargetCondTagItem> condTagItems
		{
			get { return _condTagItems; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
