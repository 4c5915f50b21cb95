/*
 * Returns an outcome as an integer result at tag 1 and text info at tag 2, with no other payload.
 */
namespace operate_active
{
	using System;
	using global::System.Collections.Generic;
	using ProtoBuf = global::ProtoBuf;
	using global::System.Diagnostics;
	
	#region Messages
	
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"C1323_GrowFundWelfareRespMessage")]
	public class C1323_GrowFundWelfareRespMessage : ProtoBuf.IExtensible
	{
		private int _result;
		/// <summary>
		/// result defaults to 0, so a 0 result is omitted on the wire and a reader gets 0 when the
		/// field is missing. Any meaning given to 0 also covers an empty reply.
		/// </summary>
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
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
