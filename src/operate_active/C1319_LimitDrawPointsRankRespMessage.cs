/*
 * Wraps a repeated list of LimitDrawPointRank entries as tag 1; each entry is serialized with the
 * contract in LimitDrawPointRank.
 */
namespace operate_active
{
	using System;
	using global::System.Collections.Generic;
	using ProtoBuf = global::ProtoBuf;
	using global::System.Diagnostics;
	
	#region Messages
	
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"C1319_LimitDrawPointsRankRespMessage")]
	public class C1319_LimitDrawPointsRankRespMessage : ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list is created once and has no setter. Callers fill it with Add, protobuf-net
		/// appends decoded entries to it, and an empty list writes nothing and reads back empty.
		/// </summary>
		private readonly List<LimitDrawPointRank> _pointsRankList = new List<LimitDrawPointRank>();
		[ProtoBuf.ProtoMember(1, Name = @"pointsRankList", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<LimitDrawPointRank> pointsRankList
		{
			get { return _pointsRankList; }
		}

		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
