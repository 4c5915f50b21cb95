/*
 * Defines one ranking entry as a protobuf-net message with rank, roleName, point, level, icons and
 * iconsFrame at tags 1 to 6. It is the element type of pointsRankList in
 * C1319_LimitDrawPointsRankRespMessage, where each entry becomes one length-prefixed tag 1 item.
 */
namespace operate_active
{
	using System;
	using global::System.Collections.Generic;
	using ProtoBuf = global::ProtoBuf;
	using global::System.Diagnostics;
	
	#region Messages
	
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"LimitDrawPointRank")]
	public class LimitDrawPointRank : ProtoBuf.IExtensible
	{
		private int _rank;
		/// <summary>
		/// rank is carried as given, and list order in the enclosing message is not checked against
		/// it, so an entry with rank 3 may appear first.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int rank
		{
			get { return _rank ; }
			set { _rank = value; }
		}	
		
		private string _roleName = string.Empty;
		/// <summary>
		/// roleName starts as string.Empty, its DefaultValue, so an empty name is not written and
		/// decodes as empty text.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"roleName", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string roleName
		{
			get { return _roleName ; }
			set { _roleName = value; }
		}	
		
		private int _point;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"point", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int point
		{
			get { return _point ; }
			set { _point = value; }
		}	
		
		private int _level;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int level
		{
			get { return _level ; }
			set { _level = value; }
		}	
		private int _icons;
		/// <summary>
		/// icons and iconsFrame are optional ints like the rest. An entry with both at 0 writes
		/// neither and decodes with 0 for both.
		/// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"icons", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int icons
		{
			get { return _icons; }
			set { _icons = value; }
		}
		private int _iconsFrame;
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iconsFrame", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iconsFrame
		{
			get { return _iconsFrame; }
			set { _iconsFrame = value; }
		}
		/// <summary>
		/// extensionObject keeps tags this contract does not declare, such as a tag 7 field, so
		/// re-serializing the entry writes them back.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
