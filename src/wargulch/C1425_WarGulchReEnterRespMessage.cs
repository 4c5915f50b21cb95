/*
 * Bundles lists of resource points, camp scores, hero ids and role states, plus two plain ints, as
 * one protobuf-net contract. The four lists are created empty with the object and exposed only
 * through getters. A reader therefore fills them by adding to the existing instances, and callers
 * change them in place rather than replacing them. Each list is repeated under its own tag, and an
 * empty list writes nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace wargulch
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1425_WarGulchReEnterRespMessage")]
	public class C1425_WarGulchReEnterRespMessage : global::ProtoBuf.IExtensible
	{
		public C1425_WarGulchReEnterRespMessage() {}
		
		/// <summary>
		/// Never null: if tag 1 is absent on the wire this list stays empty, and repeated entries
		/// arrive in stream order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<WarGulchResPointItem> _resPointItems = new global::System.Collections.Generic.List<WarGulchResPointItem>();
		[global::ProtoBuf.ProtoMember(1, Name="resPointItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<WarGulchResPointItem> resPointItems
		{
			get { return _resPointItems; }
		}
		

		private readonly global::System.Collections.Generic.List<WarGulchCampScoreItem> _campScoreItems = new global::System.Collections.Generic.List<WarGulchCampScoreItem>();
		[global::ProtoBuf.ProtoMember(2, Name="campScoreItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<WarGulchCampScoreItem> campScoreItems
		{
			get { return _campScoreItems; }
		}
		
		/// <summary>
		/// A value of 0 matches the DefaultValue and is not written; a reader that finds no tag 3
		/// also sees 0, so 0 and absent cannot be told apart.
		/// </summary>
		private int _warRestTime = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="warRestTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int warRestTime
		{
			get { return _warRestTime; }
			set { _warRestTime = value; }
		}
		/// <summary>
		/// Each int is written as its own varint under tag 4, and a negative value costs ten bytes
		/// because TwosComplement does not zigzag.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _liveHeroTids = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(4, Name="liveHeroTids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> liveHeroTids
		{
			get { return _liveHeroTids; }
		}
		
		private readonly global::System.Collections.Generic.List<common.RoleStateItem> _stateItems = new global::System.Collections.Generic.List<common.RoleStateItem>();
		[global::ProtoBuf.ProtoMember(5, Name="stateItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.RoleStateItem> stateItems
		{
			get { return _stateItems; }
		}
		
		private int _campType = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="campType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int campType
		{
			get { return _campType; }
			set { _campType = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
}
