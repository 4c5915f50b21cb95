/*
 * Carries a pair of WarGulchNoticeRoleItem values, winner and loser, as a protobuf-net contract so
 * the message can be read from or written to a byte stream. Both fields are optional: a null one
 * is left off the wire and reads back as null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace wargulch
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1423_WarGulchKillNoticeRespMessage")]
	public class C1423_WarGulchKillNoticeRespMessage : global::ProtoBuf.IExtensible
	{
		public C1423_WarGulchKillNoticeRespMessage() {}
		
		private WarGulchNoticeRoleItem _winner = default(WarGulchNoticeRoleItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="winner", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public WarGulchNoticeRoleItem winner
		{
			get { return _winner; }
			set { _winner = value; }
		}
		private WarGulchNoticeRoleItem _loser = default(WarGulchNoticeRoleItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="loser", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public WarGulchNoticeRoleItem loser
		{
			get { return _loser; }
			set { _loser = value; }
		}
		/// <summary>
		/// Holds fields with unknown tags met while reading, so writing the object again keeps
		/// them; GetExtensionObject creates it on demand.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
}
