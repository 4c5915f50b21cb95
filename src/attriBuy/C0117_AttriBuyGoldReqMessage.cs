/*
 * Defines a protobuf-net message holding one varint integer, num, at tag 1. Zero matches its
 * DefaultValue and is not written, so a decoded zero and an absent field look the same to a
 * reader.
 */
namespace attriBuy
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name=@"C0117_AttriBuyGoldReqMessage")]
	public class C0117_AttriBuyGoldReqMessage : IExtensible
	{
		public C0117_AttriBuyGoldReqMessage() {}
		
		private int _num;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
