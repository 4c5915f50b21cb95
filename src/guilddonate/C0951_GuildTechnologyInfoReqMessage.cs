/*
 * Protobuf-net request carrying a single int type.
 */
namespace guilddonate
{
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System.ComponentModel;
	using JsonFx.Json;
	
	[global::System.Serializable, ProtoContract(Name=@"C0951_GuildTechnologyInfoReqMessage")]
	public partial class C0951_GuildTechnologyInfoReqMessage : IExtensible
	{
		public C0951_GuildTechnologyInfoReqMessage() {}
		
		/// <summary>
		/// A type of 0 equals the default and is not written, so the receiver gets 0 either way.
		/// </summary>
		private int _type = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
