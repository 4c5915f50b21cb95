/*
 * Request message with the same two tags as C0206_EquipStarUpReqMessage: heroId on tag 1 and
 * position on tag 2. Each is stored as a varint and left off the wire when it is zero.
 */
using System;
namespace equip
{
	[global::ProtoBuf.ProtoContract(Name = "C0207_EquipStarDownReqMessage")]
	[global::System.Serializable]
	public class C0207_EquipStarDownReqMessage : global::ProtoBuf.IExtensible
	{
		private int _heroId;
		private int _position;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int heroId
		{
			get { return this._heroId; }
			set { this._heroId = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int position
		{
			get { return this._position; }
			set { this._position = value; }
		}

		/// <summary>
		/// Passes the field by ref so the library can store a newly created extension object there.
		/// Unknown tags from the peer are kept in it.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}
