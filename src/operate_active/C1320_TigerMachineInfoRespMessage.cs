/*
 * Describes a snapshot as a protobuf-net contract: a remainFreeNum count, a list of
 * TigerMachineResIconItem pairs, a drawCd value and an optional ActiveShowItem.
 * TigerMachineResIconItem, declared alongside, is a nested message of an iconId and a num. Each
 * list element is written as its own length-prefixed tag 2 entry.
 */
namespace operate_active
{
	using System;
	using global::System.Collections.Generic;
	using ProtoBuf = global::ProtoBuf;
	using global::System.Diagnostics;
	
	#region Messages
	
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"C1320_TigerMachineInfoRespMessage")]
	public class C1320_TigerMachineInfoRespMessage : ProtoBuf.IExtensible
	{
		private int _remainFreeNum;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"remainFreeNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int remainFreeNum
		{
			get { return _remainFreeNum ; }
			set { _remainFreeNum = value; }
		}	
		
		/// <summary>
		/// Repeated tag 2 has no DefaultValue, so every element is written. List order is kept on
		/// the wire and on decode.
		/// </summary>
		private readonly List<TigerMachineResIconItem> _resIconList = new List<TigerMachineResIconItem>();
		[ProtoBuf.ProtoMember(2, Name = @"resIconList", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<TigerMachineResIconItem> resIconList
		{
			get { return _resIconList; }
		}
			
		private int _drawCd;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"drawCd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int drawCd
		{
			get { return _drawCd ; }
			set { _drawCd = value; }
		}	
		
		/// <summary>
		/// showItem defaults to null and a null message is not written, so a decoded reply without
		/// it has showItem null and readers need to check before use.
		/// </summary>
		private ActiveShowItem _showItem = default(ActiveShowItem);
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"showItem", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public ActiveShowItem showItem
		{
			get { return _showItem ; }
			set { _showItem = value; }
		}	
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Pairs an iconId with a num. Both default to 0 and are omitted when 0, so a decoded item with
	/// either field missing shows 0 for it.
	/// </summary>
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"TigerMachineResIconItem")]
	public class TigerMachineResIconItem : ProtoBuf.IExtensible
	{
		private int _iconId;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iconId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iconId
		{
			get { return _iconId ; }
			set { _iconId = value; }
		}	
		
		private int _num;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int num
		{
			get { return _num ; }
			set { _num = value; }
		}	
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
