/*
 * Response message with status and info on tags 1 and 2 and a repeated list of
 * common.HeroEquipItem on tag 3. The list has only a getter, so decoded items are added to the
 * instance the field already holds.
 */
using System;
namespace equip
{
	[global::ProtoBuf.ProtoContract(Name = "C0209_RebornRespMessage")]
	[global::System.Serializable]
	public class C0209_RebornRespMessage : global::ProtoBuf.IExtensible
	{
		private int _status;
		private string _info = string.Empty;
		/// <summary>
		/// The reference is readonly, but the list contents stay mutable. An empty list produces no
		/// tag 3 entries at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<common.HeroEquipItem> _equipList = new global::System.Collections.Generic.List<common.HeroEquipItem>();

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

		[global::ProtoBuf.ProtoMember(3, Name = "equipList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<common.HeroEquipItem> equipList
		{
			get { return this._equipList; }
		}

		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Holds any tags read from the wire beyond 1 to 3, so they are not lost on re-serialize.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}
