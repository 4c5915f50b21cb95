/*
 * Defines a protobuf-net message with a result integer at tag 1, an info string at tag 2, an
 * optional nested common.BattleResultItem at tag 3 and a battleType integer at tag 4. Unset or
 * default fields are skipped on write, so readers must expect 0, an empty string or a null
 * resultItem.
 */
namespace battle
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name=@"C0351_BattleEndRespMessage")]
	public class C0351_BattleEndRespMessage : IExtensible
	{
		public C0351_BattleEndRespMessage() {}
		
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
		/// Null when tag 3 is absent; check it before reading any of its members.
		/// </summary>
		private common.BattleResultItem _resultItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resultItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public common.BattleResultItem resultItem
		{
			get { return _resultItem; }
			set { _resultItem = value; }
		}
		private int _battleType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
