/*
 * Nested message holding an x and y pair and a box value on tags 1 to 3, each an optional varint
 * behind a plain property.
 */
using System;
namespace findbox
{
	[global::ProtoBuf.ProtoContract(Name = "FindBoxXyItem")]
	[global::System.Serializable]
	public class FindBoxXyItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Coordinates are unbounded ints. A zero x or y is not written, so the origin and a
		/// missing tag decode the same.
		/// </summary>
		private int _x;
		private int _y;
		private int _box;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int x
		{
			get { return this._x; }
			set { this._x = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int y
		{
			get { return this._y; }
			set { this._y = value; }
		}

		/// <summary>
		/// Stored and sent as given, with 0 omitted from the encoding like the other two fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "box", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int box
		{
			get { return this._box; }
			set { this._box = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}
