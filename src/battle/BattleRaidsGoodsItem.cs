/*
 * Defines a protobuf-net message with two repeated lists of common.GoodsItem: battleGoodsItems at
 * tag 1 and raidsGoodsItems at tag 2. Each entry is written as its own length-prefixed submessage.
 */
namespace battle
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"BattleRaidsGoodsItem")]
	public class BattleRaidsGoodsItem : IExtensible
	{
		public BattleRaidsGoodsItem() {}
		
		/// <summary>
		/// Both lists have getters only and are never null. Deserializing appends to them, so
		/// decoding into a reused instance keeps the entries it already held.
		/// </summary>
		private readonly List<common.GoodsItem> _battleGoodsItems = new List<common.GoodsItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"battleGoodsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<common.GoodsItem> battleGoodsItems
		{
			get { return _battleGoodsItems; }
		}

		private readonly List<common.GoodsItem> _raidsGoodsItems = new List<common.GoodsItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"raidsGoodsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<common.GoodsItem> raidsGoodsItems
		{
			get { return _raidsGoodsItems; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
