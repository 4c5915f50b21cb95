/*
 * Defines a protobuf-net message with six fields: a result integer, an info string, an optional
 * common.BattleAwardItem, an optional common.HeroInfoItem, a sign string and a battleType integer,
 * at tags 1 to 6. Nested items are written as submessages only when they are non-null. Scalars and
 * strings equal to their defaults are omitted, so readers get 0, empty strings or null for
 * anything the sender left unset.
 */
namespace battle
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name=@"C0350_BattleStartRespMessage")]
	public class C0350_BattleStartRespMessage : IExtensible
	{
		public C0350_BattleStartRespMessage() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Null unless tag 3 was present, so code that reads the award must handle the null case.
		/// </summary>
		private common.BattleAwardItem _awardItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"awardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public common.BattleAwardItem awardItem
		{
			get { return _awardItem; }
			set { _awardItem = value; }
		}
		/// <summary>
		/// Decoded as a nested common.HeroInfoItem; it stays null when tag 4 is missing.
		/// </summary>
		private common.HeroInfoItem _mercenaryInfo;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mercenaryInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public common.HeroInfoItem mercenaryInfo
		{
			get { return _mercenaryInfo; }
			set { _mercenaryInfo = value; }
		}
		/// <summary>
		/// An empty value matches the DefaultValue and is not sent, so a missing sign and an empty
		/// one decode the same way.
		/// </summary>
		private string _sign = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}
		private int _battleType;
		/// <summary>
		/// Tag 6 is varint-encoded; a zero battleType is omitted on write and comes back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleType
		{
			get { return _battleType; }
			set { _battleType = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
