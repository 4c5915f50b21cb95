/*
 * Holds a result code, an info string, an optional common.BattleAwardItem and a sign string as one
 * protobuf-net message. The two strings start as empty strings rather than null, and an empty
 * string matches the DefaultValue, so it is not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace worldtree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1601_WorldTreeBattleStartRespMessage")]
	public class C1601_WorldTreeBattleStartRespMessage : global::ProtoBuf.IExtensible
	{
		public C1601_WorldTreeBattleStartRespMessage() {}
		
		/// <summary>
		/// 0 is left off the wire, and it is also what a reader gets when tag 1 is absent.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Null unless set; tag 3 is written only when an award item is present.
		/// </summary>
		private common.BattleAwardItem _awardItem = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="awardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public common.BattleAwardItem awardItem
		{
			get { return _awardItem; }
			set { _awardItem = value; }
		}
		/// <summary>
		/// The setter accepts null; protobuf-net writes nothing for a null string, so the value
		/// reads back as the empty-string default.
		/// </summary>
		private string _sign = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
}
