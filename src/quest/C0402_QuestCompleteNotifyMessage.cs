/*
 * Protobuf-net message with one field, number 1, holding an optional nested QuestInfoItem. When
 * nextQuestInfo is null nothing is written for it, so the message then encodes to no bytes at all,
 * unless extension data was kept.
 */
namespace quest
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0402_QuestCompleteNotifyMessage")]
	public class C0402_QuestCompleteNotifyMessage : IExtensible
	{
		public C0402_QuestCompleteNotifyMessage() {}
		
		private QuestInfoItem _nextQuestInfo;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nextQuestInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public QuestInfoItem nextQuestInfo
		{
			get { return _nextQuestInfo; }
			set { _nextQuestInfo = value; }
		}
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
