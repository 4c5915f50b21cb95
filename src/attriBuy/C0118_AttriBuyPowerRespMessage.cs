/*
 * Defines a protobuf-net message with a result integer at tag 1, an info string at tag 2 and a
 * curNum integer at tag 3. Each field is left out when it holds its default, so a reader cannot
 * tell a zero from a missing value.
 */
namespace attriBuy
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	
	[Serializable, ProtoContract(Name=@"C0118_AttriBuyPowerRespMessage")]
	public class C0118_AttriBuyPowerRespMessage : IExtensible
	{
		public C0118_AttriBuyPowerRespMessage() {}
		
		private int _result;
		/// <summary>
		/// TwosComplement sign-extends negative values, so a result of -1 takes ten bytes on the
		/// wire instead of one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Initialised to string.Empty so an absent tag 2 decodes as an empty string rather than
		/// null.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _curNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curNum
		{
			get { return _curNum; }
			set { _curNum = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
