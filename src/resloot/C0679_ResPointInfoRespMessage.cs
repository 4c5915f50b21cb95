/*
 * Protobuf-net message with eventId (1), result (2), info (3) and an optional nested
 * fog.MapEventItem (4). Zero ints, an empty info and a null resPointItem are omitted and read back
 * as those defaults.
 */
namespace resloot
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0679_ResPointInfoRespMessage")]
	public class C0679_ResPointInfoRespMessage : IExtensible
	{
		public C0679_ResPointInfoRespMessage() {}
		
		private int _eventId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int eventId
		{
			get { return _eventId; }
			set { _eventId = value; }
		}
		private int _result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Stays null when field 4 is absent; a decoded reply must be null-checked before its
		/// resPointItem is read.
		/// </summary>
		private fog.MapEventItem _resPointItem;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"resPointItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public fog.MapEventItem resPointItem
		{
			get { return _resPointItem; }
			set { _resPointItem = value; }
		}
		private IExtension extensionObject;
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
