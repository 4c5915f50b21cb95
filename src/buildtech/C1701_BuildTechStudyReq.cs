/*
 * Protobuf-net contract sending one optional int at tag 1, with extension storage for unknown
 * tags.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

using buildtech;
namespace buildtech
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1701_BuildTechStudyReqMessage")]
	public class C1701_BuildTechStudyReqMessage : global::ProtoBuf.IExtensible
	{
		public C1701_BuildTechStudyReqMessage(){}
		
		/// <summary>
		/// Zero matches the DefaultValue and is omitted, so a message for techId 0 carries no tag 1
		/// entry.
		/// </summary>
		private int _techId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="techId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int techId
		{
			get { return _techId; }
			set { _techId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
