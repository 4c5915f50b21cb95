/*
 * Defines two protobuf-net contracts. GoldHandExecItem holds a pair of varint counters, curNum and
 * critTimes. The outer message carries a result code, an info string, a repeated list of
 * GoldHandExecItem entries at tag 3 and a curDayNum counter at tag 4. Scalar fields equal to their
 * defaults are omitted on write and decode back to those defaults.
 */
namespace attriBuy
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name=@"GoldHandExecItem")]
	public class GoldHandExecItem : IExtensible
	{
		public GoldHandExecItem() {}
		
		private int _curNum;
		/// <summary>
		/// A varint like this one costs one byte up to 127; for example, 300 is written as the two
		/// bytes 0xAC 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curNum
		{
			get { return _curNum; }
			set { _curNum = value; }
		}
		private int _critTimes;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"critTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int critTimes
		{
			get { return _critTimes; }
			set { _critTimes = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[Serializable, ProtoContract(Name=@"C0117_AttriBuyGoldRespMessage")]
	public class C0117_AttriBuyGoldRespMessage : IExtensible
	{
		public C0117_AttriBuyGoldRespMessage() {}
		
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
		/// The list is created once and has no setter. protobuf-net appends each decoded tag 3
		/// entry to this instance, so callers fill it with Add, and an empty list writes nothing at
		/// all.
		/// </summary>
		private readonly List<GoldHandExecItem> _execItems = new List<GoldHandExecItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"execItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GoldHandExecItem> execItems
		{
			get { return _execItems; }
		}

		private int _curDayNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curDayNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curDayNum
		{
			get { return _curDayNum; }
			set { _curDayNum = value; }
		}
		/// <summary>
		/// Holds fields with unrecognised tags so they are written back out when the message is
		/// serialized again.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
