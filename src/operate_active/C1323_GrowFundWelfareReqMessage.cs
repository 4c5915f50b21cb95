/*
 * Sends a single integer, buyNum, as tag 1 of a protobuf-net contract.
 */
namespace operate_active
{
	using System;
	using global::System.Collections.Generic;
	using ProtoBuf = global::ProtoBuf;
	using global::System.Diagnostics;
	
	#region Messages
	
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"C1323_GrowFundWelfareReqMessage")]
	public class C1323_GrowFundWelfareReqMessage : ProtoBuf.IExtensible
	{
		private int _buyNum;
		/// <summary>
		/// buyNum is optional with a default of 0, so 0 is not written. The receiver sees 0 either
		/// way and cannot tell an explicit 0 from an absent field.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"buyNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int buyNum
		{
			get { return _buyNum ; }
			set { _buyNum = value; }
		}	
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
