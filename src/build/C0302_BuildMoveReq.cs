/*
 * Protobuf-net contract with three optional TwosComplement ints at tags 1 to 3, an id and a
 * coordinate pair, plus extension storage.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

using build;
namespace build
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0302_BuildMoveReqMessage")]
	public class C0302_BuildMoveReqMessage : global::ProtoBuf.IExtensible
	{
		public C0302_BuildMoveReqMessage(){}
		
		private int _buildId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="buildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buildId
		{
			get { return _buildId; }
			set { _buildId = value; }
		}

		/// <summary>
		/// Negative coordinates are valid ints but cost ten bytes each under TwosComplement, for
		/// example -1, while zero is omitted entirely.
		/// </summary>
		private int _posX = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="posX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int posX
		{
			get { return _posX; }
			set { _posX = value; }
		}

		private int _posZ = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="posZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int posZ
		{
			get { return _posZ; }
			set { _posZ = value; }
		}
		/// <summary>
		/// Backing store for extension data; Extensible.GetExtensionObject creates it only when
		/// createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
