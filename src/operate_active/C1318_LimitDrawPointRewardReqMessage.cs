/*
 * Defines a protobuf-net contract with two optional integers, activeId at tag 1 and point at tag
 * 2; C1318_LimitDrawPointRewardRespMessage carries the same two names under tags 3 and 4.
 */
namespace operate_active
{
	using System;
	using global::System.Collections.Generic;
	using ProtoBuf = global::ProtoBuf;
	using global::System.Diagnostics;
	
	#region Messages
	
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"C1318_LimitDrawPointRewardReqMessage")]
	public class C1318_LimitDrawPointRewardReqMessage : ProtoBuf.IExtensible
	{
		private int _activeId;
		/// <summary>
		/// Tag 1 is the wire identity of activeId. The field is optional with a default of 0, so a
		/// zero value is not written and reads back as 0.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activeId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int activeId
		{
			get { return _activeId ; }
			set { _activeId = value; }
		}	
		
		private int _point;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"point", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int point
		{
			get { return _point ; }
			set { _point = value; }
		}	
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Fields the contract does not declare are kept in extensionObject, so they survive a
		/// read-then-write round trip. The holder is only created when createIfMissing is true.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
