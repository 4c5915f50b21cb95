/*
 * Protobuf-net contract with three optional TwosComplement ints at tags 1 to 3, plus extension
 * storage.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

using build;
namespace build
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0303_BuildNewReqMessage")]
	public class C0303_BuildNewReqMessage : global::ProtoBuf.IExtensible
	{
		public C0303_BuildNewReqMessage(){}
		
		/// <summary>
		/// buildTId is a different member from the buildId used by the other contracts, and its tag
		/// 1 applies only within this message.
		/// </summary>
		private int _buildTId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="buildTId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buildTId
		{
			get { return _buildTId; }
			set { _buildTId = value; }
		}

		private int _posX = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="posX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int posX
		{
			get { return _posX; }
			set { _posX = value; }
		}

		/// <summary>
		/// Tag numbers, not declaration order, identify fields on the wire; renaming posZ keeps
		/// compatibility, but renumbering it breaks it.
		/// </summary>
		private int _posZ = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="posZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int posZ
		{
			get { return _posZ; }
			set { _posZ = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
