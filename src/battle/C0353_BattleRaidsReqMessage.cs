/*
 * Defines a protobuf-net message with three varint integers, battleId, raidsNum and battleType, at
 * tags 1 to 3, and a string at tag 4 named __confirm on the wire. Zero integers and an empty
 * string are omitted when the message is written.
 */
namespace battle
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name=@"C0353_BattleRaidsReqMessage")]
	public class C0353_BattleRaidsReqMessage : IExtensible
	{
		public C0353_BattleRaidsReqMessage() {}
		
		private int _battleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleId
		{
			get { return _battleId; }
			set { _battleId = value; }
		}
		private int _raidsNum;
		/// <summary>
		/// Varint-encoded; a raidsNum of 0 is not sent and decodes back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"raidsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int raidsNum
		{
			get { return _raidsNum; }
			set { _raidsNum = value; }
		}
		private int _battleType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleType
		{
			get { return _battleType; }
			set { _battleType = value; }
		}
		/// <summary>
		/// The backing field has three leading underscores and the property has two; the wire name
		/// is taken from the Name argument, so renaming either member leaves the encoding
		/// unchanged.
		/// </summary>
		private string ___confirm = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"__confirm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string __confirm
		{
			get { return ___confirm; }
			set { ___confirm = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
