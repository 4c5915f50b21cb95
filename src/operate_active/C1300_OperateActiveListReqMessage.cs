/*
 * Defines the request and response pair that carries a list of OperateActiveItem entries through
 * protobuf-net. The request sends two optional ints, and each is left off the wire when it equals
 * 0. The response returns the item list along with its own activeId. Tag numbers are scoped to
 * each message, so activeId is tag 1 in the request but tag 2 in the response. Changing any tag
 * breaks decoding against peers that still use the old number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace operate_active
{
	[Serializable, ProtoContract(Name=@"C1300_OperateActiveListReqMessage")]
	public class C1300_OperateActiveListReqMessage : IExtensible
	{
		public C1300_OperateActiveListReqMessage() {}

		private int _activeId;
        [ProtoMember(1, IsRequired = false, Name=@"activeId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int activeId
        {
            get { return _activeId; }
            set { _activeId = value; }
        }

        private int _activeListType;
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"activeListType", DataFormat = DataFormat.TwosComplement)]
        public int activeListType
        {
            get { return _activeListType; }
            set { _activeListType = value; }
        }

		private IExtension extensionObject;

		/// <summary>
		/// Stores fields whose tags this class does not declare, so a payload from a newer peer can
		/// be deserialized and re-serialized without losing them; passing false returns null when
		/// nothing was stored.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name=@"C1300_OperateActiveListRespMessage")]
    public class C1300_OperateActiveListRespMessage : IExtensible
    {
        public C1300_OperateActiveListRespMessage() {}

        private readonly System.Collections.Generic.List<OperateActiveItem> _operateActiveList = new System.Collections.Generic.List<OperateActiveItem>();
        [ProtoMember(1, Name=@"operateActiveList", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<OperateActiveItem> operateActiveList
        {
            get { return _operateActiveList; }
        }

    	private int _activeId = default(int);
    	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    	[global::System.ComponentModel.DefaultValue(default(int))]
    	public int activeId
    	{
    		get { return _activeId; }
    		set { _activeId = value; }
    	}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
