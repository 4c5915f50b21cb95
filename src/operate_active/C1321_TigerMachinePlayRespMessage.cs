/*
 * Serializes a reply with nine optional fields: result and info at tags 1 and 2, then awardType,
 * awardId, realName, resIcon, goldMoney, hintInfo and drawCd at tags 3 through 9. Every int
 * defaults to 0 and every string to empty, and protobuf-net omits fields equal to those defaults.
 * A reply with only a nonzero result set writes just one field.
 */
namespace operate_active
{
	using System;
	using global::System.Collections.Generic;
	using ProtoBuf = global::ProtoBuf;
	using global::System.Diagnostics;
	
	#region Messages
	
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"C1321_TigerMachinePlayRespMessage")]
	public class C1321_TigerMachinePlayRespMessage : ProtoBuf.IExtensible
	{
		private int _result;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result
		{
			get { return _result ; }
			set { _result = value; }
		}	
		
		private string _info = string.Empty;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string info
		{
			get { return _info ; }
			set { _info = value; }
		}	
		
		/// <summary>
		/// No link between awardType, awardId, realName and resIcon is enforced here; each is set
		/// and read on its own.
		/// </summary>
		private int _awardType;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"awardType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int awardType
		{
			get { return _awardType ; }
			set { _awardType = value; }
		}	
		
		private int _awardId;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"awardId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int awardId
		{
			get { return _awardId ; }
			set { _awardId = value; }
		}	
		
		private string _realName = string.Empty;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"realName", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string realName
		{
			get { return _realName ; }
			set { _realName = value; }
		}	
		
		private int _resIcon;
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"resIcon", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int resIcon
		{
			get { return _resIcon ; }
			set { _resIcon = value; }
		}	
		
		/// <summary>
		/// goldMoney uses TwosComplement varint encoding, so a negative amount takes ten bytes,
		/// while 100 takes one byte and 300 takes two.
		/// </summary>
		private int _goldMoney;
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"goldMoney", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int goldMoney
		{
			get { return _goldMoney ; }
			set { _goldMoney = value; }
		}	
		
		private string _hintInfo = string.Empty;
		[ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"hintInfo", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string hintInfo
		{
			get { return _hintInfo ; }
			set { _hintInfo = value; }
		}	
		
		/// <summary>
		/// drawCd is tag 3 in C1320_TigerMachineInfoRespMessage but tag 9 here. Tags belong to each
		/// contract, so copying the field between the two types is a value copy, not a
		/// wire-compatible one.
		/// </summary>
		private int _drawCd;
		[ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"drawCd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int drawCd
		{
			get { return _drawCd ; }
			set { _drawCd = value; }
		}	
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
