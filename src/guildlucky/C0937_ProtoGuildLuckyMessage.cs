/*
 * Defines the protobuf-net wire contracts for the guild lucky draw exchanges 0937 to 0942, plus
 * two item types carried inside responses. Each class only holds data. protobuf-net finds every
 * field by its ProtoMember tag number, so the tag identifies a field on the wire, not the property
 * name or the declaration order. Every class implements IExtensible, so fields with tags the class
 * does not declare are kept and written back out. Most responses put status at tag 1 and info at
 * tag 2, followed by their payload.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace guildlucky
{
	/// <summary>
	/// Carries only luckyId. A luckyId of 0 equals its DefaultValue, so protobuf-net leaves it off
	/// the wire. The receiver then decodes an empty message and reads 0.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0937_LuckyGuildReqMessage")]
	public class C0937_LuckyGuildReqMessage : IExtensible
	{

		// 幸运id
		private int _luckyId;
		/// <summary>
		/// TwosComplement writes the int as a plain varint. A value of 5 takes one byte, and any
		/// negative value is sign-extended to ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"luckyId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int luckyId
		{
			get { return _luckyId; }
			set { _luckyId = value; }
		}
		/// <summary>
		/// Stores fields read from the stream whose tags this class does not declare. It stays null
		/// until protobuf-net asks for it, and it lets a decoded message be re-serialized with
		/// those fields intact.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Explicit IExtensible member called by protobuf-net. With createIfMissing true, the
		/// helper allocates the extension object into the field by ref. With false, it returns
		/// whatever is stored, which may be null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Every scalar here defaults to 0 or to an empty string, and a value equal to its default is
	/// not written. A failed status of 0 therefore arrives as an absent tag 1, and the receiver
	/// reads the same 0.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0937_LuckyGuildRespMessage")]
	public class C0937_LuckyGuildRespMessage : IExtensible
	{

		// 结果：1成功，0失败
		private int _status;
		[ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		// 提示信息，ret非0意味失败
		private string _info = string.Empty;
		/// <summary>
		/// Starts as string.Empty rather than null, so a reader gets an empty string when tag 2 is
		/// absent from the stream.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute((string)"")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		// 幸运id 1幸运金币  2幸运装备
		private int _luckyId;
		/// <summary>
		/// Tag numbers are local to each message. luckyId is tag 3 here but tag 1 in the request,
		/// so one class's bytes do not decode as the other.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = @"luckyId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int luckyId
		{
			get { return _luckyId; }
			set { _luckyId = value; }
		}

		// 剩余的抽奖次数
		private int _remNum;
		[ProtoMember(4, IsRequired = false, Name = @"remNum", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int remNum
		{
			get { return _remNum; }
			set { _remNum = value; }
		}

		// 奖池剩余金币
		private int _rewardValue;
		[ProtoMember(5, IsRequired = false, Name = @"rewardValue", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int rewardValue
		{
			get { return _rewardValue; }
			set { _rewardValue = value; }
		}

		// 榜单 名字,积分    个人最近获奖信息 名字，幸运id
		private readonly List<LuckyGuildRecordItem> _recordList = new List<LuckyGuildRecordItem>();
		/// <summary>
		/// The list is readonly and has no setter. On decode, protobuf-net appends each tag 6
		/// element to this existing instance, so the property is never null. An empty list writes
		/// no bytes. Decoding into an instance that already holds items adds to them rather than
		/// replacing them.
		/// </summary>
		[ProtoMember(6, Name = @"recordList", DataFormat = DataFormat.Default)]
		public List<LuckyGuildRecordItem> recordList
		{
			get { return _recordList; }
		}

		// 公会 公会名字
		private string _bestName = string.Empty;
		/// <summary>
		/// Tag 7 is the highest in this message. A new field would need an unused tag, because
		/// reusing 1 to 7 would change how existing bytes decode.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name = @"bestName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute((string)"")]
		public string bestName
		{
			get { return _bestName; }
			set { _bestName = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same field and tag as the 0937 request, so both requests encode luckyId to identical bytes.
	/// Which exchange a payload belongs to has to be known from outside those bytes.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0938_LuckySendReqMessage")]
	public class C0938_LuckySendReqMessage : IExtensible
	{

		// 幸运id
		private int _luckyId;
		[ProtoMember(1, IsRequired = false, Name = @"luckyId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int luckyId
		{
			get { return _luckyId; }
			set { _luckyId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries only the status and info pair, with no payload, so a caller learns the outcome and
	/// nothing else.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0938_LuckySendRespMessage")]
	public class C0938_LuckySendRespMessage : IExtensible
	{

		// 结果：1成功，0失败
		private int _status;
		[ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		// 提示信息，ret非0意味失败
		private string _info = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute((string)"")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Element type of rankList in the 0939 response. It holds five independent fields at tags 1 to
	/// 5, and the class does not tie them together.
	/// </summary>
	[Serializable, ProtoContract(Name = @"LuckyRankInfoItem")]
	public class LuckyRankInfoItem : IExtensible
	{

		// 头像
		private int _icons;
		[ProtoMember(1, IsRequired = false, Name = @"icons", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int icons
		{
			get { return _icons; }
			set { _icons = value; }
		}

		// 玩家名字
		private string _name = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute((string)"")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		// 排名
		private int _num;
		[ProtoMember(3, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		// 玩家积分
		private int _value;
		/// <summary>
		/// A property named value is legal here. Inside the setter, value still means the incoming
		/// argument and the field is _value, so the assignment copies the argument into the field.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = @"value", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}

		// 头像框
		private int _iconsFrame;
		[ProtoMember(5, IsRequired = false, Name = @"iconsFrame", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iconsFrame
		{
			get { return _iconsFrame; }
			set { _iconsFrame = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Has no fields, so it serializes to zero bytes. Only the message type the caller picks
	/// conveys the request.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0939_LuckyRankReqMessage")]
	public class C0939_LuckyRankReqMessage : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Pairs the caller's own score and position (value, num) with the rankList entries. A 0 in
	/// value or num may simply be an absent tag.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0939_LuckyRankRespMessage")]
	public class C0939_LuckyRankRespMessage : IExtensible
	{

		// 结果：1成功，0失败
		private int _status;
		[ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		// 提示信息，ret非0意味失败
		private string _info = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute((string)"")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		// 本公会积分
		private int _value;
		[ProtoMember(3, IsRequired = false, Name = @"value", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}

		// 前面的游戏积分
		private readonly List<LuckyRankInfoItem> _rankList = new List<LuckyRankInfoItem>();
		/// <summary>
		/// Elements are appended in stream order, so any ordering the sender applied survives
		/// decoding.
		/// </summary>
		[ProtoMember(4, Name = @"rankList", DataFormat = DataFormat.Default)]
		public List<LuckyRankInfoItem> rankList
		{
			get { return _rankList; }
		}

		// 本公会排名
		private int _num;
		[ProtoMember(5, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Element type of luckyList in the 0940 response. Its id is a string, like the id in the 0941
	/// request and response, unlike the int ids elsewhere in this file.
	/// </summary>
	[Serializable, ProtoContract(Name = @"LuckyPersonalItem")]
	public class LuckyPersonalItem : IExtensible
	{

		// 物品id
		private string _id = string.Empty;
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute((string)"")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		// 抽奖类型
		private int _luckyId;
		[ProtoMember(2, IsRequired = false, Name = @"luckyId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int luckyId
		{
			get { return _luckyId; }
			set { _luckyId = value; }
		}

		// 名字
		private string _name = string.Empty;
		[ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute((string)"")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		// 剩余可以抽取数量
		private int _remNum;
		[ProtoMember(4, IsRequired = false, Name = @"remNum", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int remNum
		{
			get { return _remNum; }
			set { _remNum = value; }
		}

		// 总数
		private int _maxNum;
		[ProtoMember(5, IsRequired = false, Name = @"maxNum", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}

		// 状态 1未抽取 2已抽取
		private int _status;
		/// <summary>
		/// The field comment lists 1 and 2. The default 0 is also what decode yields when tag 6 is
		/// absent, so a reader can see 0 for an item whose sender left status unset.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Empty request: it writes no bytes, as with the 0939 request.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0940_LuckyRwardReqMessage")]
	public class C0940_LuckyRwardReqMessage : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Combines the status pair with two lists and two daily counters at tags 5 and 6.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0940_LuckyRwardRespMessage")]
	public class C0940_LuckyRwardRespMessage : IExtensible
	{

		// 结果：1成功，0失败
		private int _status;
		[ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		// 提示信息，ret非0意味失败
		private string _info = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute((string)"")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		// 最近的获奖记录
		private readonly List<string> _recordList = new List<string>();
		/// <summary>
		/// Plain strings rather than structured items. Each element is its own tag 3 entry, and
		/// order is kept through encoding.
		/// </summary>
		[ProtoMember(3, Name = @"recordList", DataFormat = DataFormat.Default)]
		public List<string> recordList
		{
			get { return _recordList; }
		}

		/// <summary>
		/// Holds LuckyPersonalItem entries under tag 4. Like the other lists, it starts empty and
		/// decode fills it by appending.
		/// </summary>
		private readonly List<LuckyPersonalItem> _luckyList = new List<LuckyPersonalItem>();
		[ProtoMember(4, Name = @"luckyList", DataFormat = DataFormat.Default)]
		public List<LuckyPersonalItem> luckyList
		{
			get { return _luckyList; }
		}

		// 今日剩余领取次数
		private int _curTime;
		/// <summary>
		/// curTime and maxTime travel as separate tags, and this class has no check that relates
		/// one to the other.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = @"curTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int curTime
		{
			get { return _curTime; }
			set { _curTime = value; }
		}

		// 每天可领取的最大次数
		private int _maxTime;
		[ProtoMember(6, IsRequired = false, Name = @"maxTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int maxTime
		{
			get { return _maxTime; }
			set { _maxTime = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// extensionObject is declared before id here. This has no effect on the wire, because only the
	/// tag number places a field.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0941_LuckyPersonalReqMessage")]
	public class C0941_LuckyPersonalReqMessage : IExtensible
	{
		private IExtension extensionObject;

		// 物品id
		private string _id = string.Empty;
		[ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute((string)"")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}


		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The widest response in this file, with tags 1 to 7. The scalar fields follow the same
	/// default-omission rule as the others.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0941_LuckyPersonalRespMessage")]
	public class C0941_LuckyPersonalRespMessage : IExtensible
	{

		// 结果：1成功，0失败
		private int _status;
		[ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		// 提示信息，ret非0意味失败
		private string _info = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute((string)"")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		// 物品id
		private string _id = string.Empty;
		/// <summary>
		/// The attributes are in the reverse order from neighbouring members. C# ignores attribute
		/// order, so id behaves like the other string fields.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute("")]
		[ProtoMember(3, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default)]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		// 幸运id
		private int _luckyId;
		[ProtoMember(4, IsRequired = false, Name = @"luckyId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int luckyId
		{
			get { return _luckyId; }
			set { _luckyId = value; }
		}

		// 获得的数量
		private int _rewardValue;
		/// <summary>
		/// An int with TwosComplement, like the other counts. A 0 reward is not written and reads
		/// back as 0.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = @"rewardValue", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int rewardValue
		{
			get { return _rewardValue; }
			set { _rewardValue = value; }
		}

		// 剩余数量
		private int _remNum;
		[ProtoMember(6, IsRequired = false, Name = @"remNum", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int remNum
		{
			get { return _remNum; }
			set { _remNum = value; }
		}

		// 抽奖记录
		private string _record = string.Empty;
		[ProtoMember(7, IsRequired = false, Name = @"record", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute((string)"")]
		public string record
		{
			get { return _record; }
			set { _record = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
	}

	/// <summary>
	/// Has no fields, so it carries no data, and only its arrival is meaningful to the receiver.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C0942_LuckyNotifyRespMessage")]
	public class C0942_LuckyNotifyRespMessage : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
