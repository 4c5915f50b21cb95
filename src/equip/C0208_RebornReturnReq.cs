/*
 * Request message with heroId on tag 1 and rebornType on tag 2. Both are optional varints, so a
 * receiver that finds either tag missing sees 0.
 */
using System;
namespace equip
{
	[global::ProtoBuf.ProtoContract(Name = "C0208_RebornReturnReqMessage")]
	[global::System.Serializable]
	public class C0208_RebornReturnReqMessage : global::ProtoBuf.IExtensible
	{
		private int _heroId;
		private int _rebornType;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int heroId
		{
			get { return this._heroId; }
			set { this._heroId = value; }
		}

		/// <summary>
		/// No range is enforced: any int, including a negative one, is stored and sent as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "rebornType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rebornType
		{
			get { return this._rebornType; }
			set { this._rebornType = value; }
		}

		/// <summary>
		/// Unknown tags read from the wire are kept in extensionObject and written back out when
		/// the message is serialized again.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}
