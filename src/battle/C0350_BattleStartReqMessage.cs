/*
 * Defines a protobuf-net message that wraps one optional common.BattleDareItem at tag 1, encoded
 * as a nested submessage. The property is null when the tag is absent, and a null value is skipped
 * on write.
 */
namespace battle
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name=@"C0350_BattleStartReqMessage")]
	public class C0350_BattleStartReqMessage : IExtensible
	{
		public C0350_BattleStartReqMessage() {}
		
		private common.BattleDareItem _dareItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dareItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public common.BattleDareItem dareItem
		{
			get { return _dareItem; }
			set { _dareItem = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
