/*
 * Defines two protobuf-net contracts. BattleInfoItem holds five varint integers: battleId, star,
 * curChallengeNum, passBoxStatus and resetNum, at tags 1 to 5. The second message carries a single
 * roleId integer at tag 1. Each integer equal to zero is omitted on write, so a BattleInfoItem
 * whose fields are all zero encodes to an empty submessage. Both types keep unknown tags in their
 * extension stores.
 */
namespace battle
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	/// <summary>
	/// Appears as a repeated entry in the list of the other battle info message; it is decoded
	/// field by field, and fields not sent stay at 0.
	/// </summary>
	[Serializable, ProtoContract(Name=@"BattleInfoItem")]
	public class BattleInfoItem : IExtensible
	{
		public BattleInfoItem() {}
		
		private int _battleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleId
		{
			get { return _battleId; }
			set { _battleId = value; }
		}
		private int _star;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}
		private int _curChallengeNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curChallengeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curChallengeNum
		{
			get { return _curChallengeNum; }
			set { _curChallengeNum = value; }
		}
		private int _passBoxStatus;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"passBoxStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int passBoxStatus
		{
			get { return _passBoxStatus; }
			set { _passBoxStatus = value; }
		}
		private int _resetNum;
		/// <summary>
		/// Tag 5 sits after passBoxStatus; adding new fields needs fresh tag numbers, because
		/// reusing 1 to 5 would change how existing data decodes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"resetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int resetNum
		{
			get { return _resetNum; }
			set { _resetNum = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Carries only roleId, so a message with roleId 0 serializes to zero bytes.
	/// </summary>
	[Serializable, ProtoContract(Name=@"C0352_BattleInfoReqMessage")]
	public class C0352_BattleInfoReqMessage : IExtensible
	{
		public C0352_BattleInfoReqMessage() {}
		
		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
