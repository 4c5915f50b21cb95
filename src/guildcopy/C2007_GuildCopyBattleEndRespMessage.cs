/*
 * Protobuf-net reply carrying only an int result and an info string, each omitted when it is 0 or
 * empty.
 */
namespace guildcopy
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C2007_GuildCopyBattleEndRespMessage")]
	public partial class C2007_GuildCopyBattleEndRespMessage : IExtensible
	{
		public C2007_GuildCopyBattleEndRespMessage() {}
		
		private int _result = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = string.Empty;
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Holds unmapped fields; it is created only when asked with createIfMissing set to true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
