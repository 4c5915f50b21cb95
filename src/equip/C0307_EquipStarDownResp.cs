/*
 * Response message with the same five tags as C0206_EquipStarUpRespMessage: status, info, heroId,
 * position and star, numbered 1 to 5. All the ints are varint-encoded and every member is
 * optional, so the receiver fills in 0 or an empty string for anything absent.
 */
using System;
namespace equip
{
	[global::ProtoBuf.ProtoContract(Name = "C0207_EquipStarDownRespMessage")]
	[global::System.Serializable]
	public class C0207_EquipStarDownRespMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Encoded as a plain varint with no ZigZag step, so a negative status takes ten bytes.
		/// </summary>
		private int _status;
		/// <summary>
		/// The empty-string start keeps a freshly built message from emitting tag 2 at all.
		/// </summary>
		private string _info = string.Empty;
		private int _heroId;
		private int _position;
		private int _star;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return this._status; }
			set { this._status = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return this._info; }
			set { this._info = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int heroId
		{
			get { return this._heroId; }
			set { this._heroId = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int position
		{
			get { return this._position; }
			set { this._position = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int star
		{
			get { return this._star; }
			set { this._star = value; }
		}

		/// <summary>
		/// Passes the backing field by ref. With createIfMissing false, the call can return null
		/// when no unknown tags were read.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}
