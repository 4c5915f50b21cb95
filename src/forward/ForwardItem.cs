/*
 * Holds three integers, forwardId, forwardType and param, which protobuf-net writes as fields 1, 2
 * and 3. On the wire a value is known by its field number, so renumbering breaks readers on the
 * other side, while renaming a property does not.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace forward
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ForwardItem")]
	public partial class ForwardItem : global::ProtoBuf.IExtensible
	{
		private int _forwardId;
		private int _forwardType;
		private int _param;
		/// <summary>
		/// Lazily holds unread fields for the IExtensible hooks; it stays null until an extension
		/// is requested with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;
		public ForwardItem() {}
		
		/// <summary>
		/// TwosComplement writes a plain varint, so small non-negative values stay short while any
		/// negative value takes ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="forwardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int forwardId
		{
			get { return _forwardId; }
			set { _forwardId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="forwardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int forwardType
		{
			get { return _forwardType; }
			set { _forwardType = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int param
		{
			get { return _param; }
			set { _param = value; }
		}
		#region IExtensible Members
		private IExtension GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return GetExtensionObject(createIfMissing); }
		#endregion
	}
	
}
