/*
 * Carries a single content string at tag 1. An empty content matches the declared default "" and
 * is not written, and a read without tag 1 leaves content as "".
 */
namespace guild
{
	using System;
	
	using ProtoBuf;
	
		[global::ProtoBuf.ProtoContract(Name="C0930_GuildInviteReqMessage")]
		[Serializable]
		public class C0930_GuildInviteReqMessage : global::ProtoBuf.IExtensible
		{
			private string _content = "";
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="content", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue("")]
			public string content
			{
				get { return _content; }
				set { _content = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		
		}
	
}
