/*
 * Replies with result and info at tags 1 and 2 and repeats activeId, targetId and condIndex at
 * tags 3 to 5, two higher than their tags in the request.
 */
namespace operate_active
{
	using System;
	using global::System.Collections.Generic;
	using ProtoBuf = global::ProtoBuf;
	using global::System.Diagnostics;
	
	#region Messages
	
	[Serializable]
	[ProtoBuf.ProtoContract(Name = @"C1329_TargetRewardRespMessage")]
	public class C1329_TargetRewardRespMessage : ProtoBuf.IExtensible
	{
		private int _result;
		/// <summary>
		/// result is an int with default 0. As with every optional field in this contract, 0 is not
		/// written, so a reply whose fields are all 0 or empty has no bytes.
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
		
		private int _activeId;
		/// <summary>
		/// Because the tags are shifted, the request's activeId at tag 1 would decode as result
		/// here, so each buffer must be read with the contract it was written with.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"activeId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int activeId
		{
			get { return _activeId ; }
			set { _activeId = value; }
		}	
		
		private int _targetId;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"targetId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int targetId
		{
			get { return _targetId ; }
			set { _targetId = value; }
		}	
		
		private int _condIndex;
		/// <summary>
		/// condIndex at tag 5 is the highest tag declared. A new field needs an unused number such
		/// as 6, and readers without it keep the field in extensionObject.
		/// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"condIndex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValueAttribute(default(int))]
		public int condIndex
		{
			get { return _condIndex ; }
			set { _condIndex = value; }
		}	
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	#endregion
	
}
